/*
 * Carries the identifier of a response group to delete, plus inherited status fields.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeGroupDeleteDto : StatusDto
    {
        public int ResponseGroupId { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this value out of serialized payloads.
        /// </summary>
        [IgnoreDataMember]
        public int DeleteBy { get; set; }
    }
}
