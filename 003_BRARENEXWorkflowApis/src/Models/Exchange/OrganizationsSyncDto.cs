/*
 * Pairs a list of organization sync entries with a record total and the status fields inherited
 * from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class OrganizationsSyncDto: StatusDto
    {
        public IList<OrganizationSyncDto> Organizations { get; set; }

        public int TotalRecords { get; set; }
    }
}
