/*
 * Describes one violated resource: its identifiers, action, reason and revoke flag, plus inherited
 * status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class ViolatedResourceDto : StatusDto
    {
        public int ViolatedId { get; set; }

        public int ResourceId { get; set; }

        /// <summary>
        /// Free text, not limited to any set of values here.
        /// </summary>
        public string ResourceType { get; set; }

        public int ActionId { get; set; }

        public string Reason { get; set; }

        public bool IsRevoke { get; set; }
    }
}
