/*
 * Transfer result carrying StatusDto fields plus a resource-quantity violation report that
 * IgnoreDataMember keeps out of serialized output.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class TransferO365OrganizationResponseDto: StatusDto
    {
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
