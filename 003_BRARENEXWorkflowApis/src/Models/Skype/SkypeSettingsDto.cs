/*
 * Holds connection settings for a Skype for Business server and its Active Directory: addresses,
 * admin accounts, parent OU, registrar pool and server type.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeSettingsDto
    {
        public string ServerIp { get; set; }
        public string DomainController { get; set; }
        public string ADAdmin { get; set; }
        /// <summary>
        /// Only the two password properties carry the project's Encrypt attribute.
        /// </summary>
        [Encrypt]
        public string ADPassword { get; set; }
        public string ParentOU { get; set; }
        public string HostName { get; set; }
        public string AdminUserName { get; set; }
        [Encrypt]
        public string AdminUserPassword { get; set; }
        public string UserRegistrarPool { get; set; }
        public string SkypeServerType { get; set; }
    }
}
