/*
 * Holds one trigger tag: its tag, trigger and trigger-entity identifiers, tag text and system
 * name.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    public class TriggerTagDto : StatusDto
    {
        public int TriggerEntityId { get; set; }
        public int TriggerTagId { get; set; }
        public int TriggerId { get; set; }
        public string TriggerTag { get; set; }
        public string SystemName { get; set; }

        /// <summary>
        /// IgnoreDataMember leaves this value out of data-contract serialized output.
        /// </summary>
        [IgnoreDataMember]
        public string TriggerTagSource { get; set; }
    }
}
