/*
 * Describes one server IP entry: its server id, address, a short GetFreeGarvaren value, a
 * webserver config file name and a generic Value string, plus StatusDto's members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.WebServer
{
    public class ServerIpDto : StatusDto
    {
        public int ServerId { get; set; }
        public string IpAddress { get; set; }
        public short GetFreeGarvaren { get; set; }
        public string WebserverConfigFile { get; set; }
        public string Value { get; set; }
    }
}
