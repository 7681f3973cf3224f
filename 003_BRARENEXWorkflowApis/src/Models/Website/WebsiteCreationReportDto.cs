/*
 * Extends StatusDto with a list of FailedComponentsDto entries, one per named component; the list
 * stays null until it is assigned.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class WebsiteCreationReportDto : StatusDto
    {
        public List<FailedComponentsDto> FailedComponents { get; set; }
    }
}
