using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    /// <summary>
    /// Request to disable a sold plan, answered through the inherited StatusDto. Only IsDisabled is
    /// exchanged with data-contract serializers; every other member carries IgnoreDataMember and
    /// must be filled in by server code before use. Flag "1" selects a hard delete and any other
    /// value a soft delete, and zero in SwitchToPlanId, PlanId or OwnerId means not supplied.
    /// </summary>
    public class SoldPlansIsDisabled : StatusDto
    {
        /// <summary>
        /// IslDisabled flag can be right away toggled midway while the UI form is being populated, there is no need to call an additional API only to get this flag
        /// Once the user is done with review and modifications and presses the update button, its at that time this whole plan status is updated in one go
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Mandatory Input
        /// </summary>
        [IgnoreDataMember]
        public int SoldPlanId { get; set; }

        /// <summary>
        /// Mandatory Input
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Optional Input
        /// OR 0
        /// </summary>
        [IgnoreDataMember]
        public int SwitchToPlanId { get; set; }

        /// <summary>
        /// Mandatory Input
        /// 1 for hard delete
        /// Any other for soft delete
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }

        /// <summary>
        /// Optional Input
        /// OR 0
        /// </summary>
        [IgnoreDataMember]
        public int PlanId { get; set; }

        /// <summary>
        /// Optional Input
        /// OR 0
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
    }
}
