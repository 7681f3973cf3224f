/*
 * Carries the settings of a SharePoint server role as string properties. DataAnnotations
 * validation requires the host name, admin credentials, root OU, AD admin credentials and web
 * application name, while DomainController is optional here.
 */
using DynamicExpresso;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;


namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
	public class SharePointServerRole
    {
        public string SelectedSharePointServerType { get; set; }

        /// <summary>
        /// HostName must be present and must also pass the IPAddress check, while ServerIp beside
        /// it has no validation at all.
        /// </summary>
        [Required]
        [IPAddress]
        public string HostName { get; set; }
        public string ServerIp { get; set; }
        [Required]
        public string AdminUserName { get; set; }
        [Encrypt]
        [Required]
        public string AdminUserPassword { get; set; }
        public string DbMaxsize { get; set; }
        public string DbWarningsize { get; set; }
        public string DefaultWebApp { get; set; }
        public string DomainController { get; set; }

        [Required]
        public string RootOu { get; set; }
        [Required]
        public string ADAdmin { get; set; }
        [Encrypt]
        [Required]
        public string ADAdminPassword { get; set; }

        [Required]
        public string WebApplicationName { get; set; }
	}
}
