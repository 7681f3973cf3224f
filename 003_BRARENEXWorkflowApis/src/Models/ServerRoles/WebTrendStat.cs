/*
 * Plain holder of a statistics tool's version, server address and port, with no validation
 * attributes.
 */
using Newtonsoft.Json;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class WebTrendStat
    {
        public string WebTrendVersion { get; set; }
        public string ServerIp { get; set; }
        public string Port { get; set; }
    }
}
