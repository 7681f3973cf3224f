/*
 * A response listing down servers with a total count; each entry holds a server id, display name
 * and IP, and inherits status fields itself.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class DownServersDto : StatusDto
    {
        public IList<DownServerDto> Servers { get; set; }
        public int TotalRecords { get; set; }
    }

    public class DownServerDto : StatusDto
    {
        public int ServerId { get; set; }
        public string DisplayName { get; set; }
        public string ServerIp { get; set; }
    }
}
