/*
 * Wraps a list of OrganizationDto records and a total record count, with status fields from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class OrganizationsDto:StatusDto
    {
        public IList<OrganizationDto> Organizations { get; set; }

        public int TotalRecords { get; set; }
    }
}
