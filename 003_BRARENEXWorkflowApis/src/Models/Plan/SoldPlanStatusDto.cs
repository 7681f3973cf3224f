/*
 * Status result that also holds a resource-quantity violation report, which IgnoreDataMember
 * excludes from data-contract serialization.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    public class SoldPlanStatusDto : StatusDto
    {
        /// <summary>
        /// Auto-set
        /// Ignore this
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { get; set; }
    }
}
