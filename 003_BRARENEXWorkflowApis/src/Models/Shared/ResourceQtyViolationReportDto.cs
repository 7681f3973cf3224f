/*
 * A list of ResourceQtyViolationDto items, returned with StatusDto's outcome fields.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ResourceQtyViolationReportDto : StatusDto
    {
        public List<ResourceQtyViolationDto> ViolatedResources { get; set; }
    }
}
