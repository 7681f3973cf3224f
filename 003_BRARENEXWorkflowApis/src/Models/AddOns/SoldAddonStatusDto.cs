/*
 * Status result that can also carry a resource quantity violation report, which is left out of
 * serialized data.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SoldAddonStatusDto : StatusDto
    {
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { get; set; }
    }
 
}
