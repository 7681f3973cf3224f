/*
 * Root of the resource report as a StatusDto: a list of servers, each server holds roles, and each
 * role holds resources.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    public class ServerResourcesReportDto : StatusDto
    {
        public IList<ServersListDto> Servers { get; set; }
    }
}
