/*
 * Holds admin credentials, address, access URL and logs path for a statistics server. Only
 * AdminPassword carries Encrypt.
 */
using BRARENEX.Workflow.Apis.Attributes;
using Newtonsoft.Json;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class SmarterStat
    {
        public bool IsEnterpriseVersion { get; set; }
        public string AdminName { get; set; }

        [Encrypt]
        public string AdminPassword { get; set; }
        public string ServerIp { get; set; }
        /// <summary>
        /// No pattern restricts this port string, so any text passes validation.
        /// </summary>
        public string Port { get; set; }
        public string AccessUrl { get; set; }
        public string LogsPath { get; set; }
    }
}
