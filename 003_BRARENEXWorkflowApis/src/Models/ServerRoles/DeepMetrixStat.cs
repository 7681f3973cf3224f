/*
 * Holds connection settings for a statistics server: two flags, an address, a validated port and
 * admin credentials.
 */
using BRARENEX.Workflow.Apis.Attributes;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class DeepMetrixStat
    {
        public bool RemoteConfigured { get; set; }
        public bool XspVersion { get; set; }
        public string ServerIp { get; set; }

        /// <summary>
        /// Accepts only decimal 0 to 65535. Leading zeros are allowed up to four digits, so "0080"
        /// passes, while "65536" fails.
        /// </summary>
        [RegularExpression("^([0-9]{1,4}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])$")]
        public string Port { get; set; }

        public string AdminName { get; set; }

        [Encrypt]
        public string AdminPassword { get; set; }
    }
}
