/*
 * Request models for updating a control server: one carries domain credentials, the other its
 * names, IP, URL and user details, with [Required] marking the fields that must be present.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServerCredentialsUpdateDto
    {
        [Required]
        public int ControlServerId { get; set; }

        [Required]
        public string DomainName { get; set; }

        [Required]
        [Encrypt]
        public string Password { get; set; }
    }

    public class ControlServerUpdateDto
    {
        [Required]
        public int ControlServerId { get; set; }

        [Required]
        public string SystemName { get; set; }

        [Required]
        public string FriendlyName { get; set; }

        [Required]
        public string ControlServerIp { get; set; }

        /// <summary>
        /// Url, UserId, UserName and DomainName carry no [Required], so validation passes without
        /// them.
        /// </summary>
        public string Url { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public string DomainName { get; set; }

        /// <summary>
        /// Defaults to true, so a request that omits this field binds as true rather than false.
        /// </summary>
        public bool ForAllProvisioningServers { get; set; } = true;
    }
}
