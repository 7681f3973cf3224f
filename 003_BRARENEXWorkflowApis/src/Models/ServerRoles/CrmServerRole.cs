/*
 * Holds CRM server role settings as a plain model; its DataAnnotations attributes mark the values
 * a validator must find, and [Required] rejects null, empty or whitespace-only strings by default.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class CrmServerRole
    {
        public string SelectedCrmServerType { get; set; }

        /// <summary>
        /// Starts as true, so a caller that never sets it leaves it on.
        /// </summary>
        public bool DefaultAuthentication { get; set; } = true;

        [Required]
        public string UserName { get; set; }

        /// <summary>
        /// The password is required and also carries [Encrypt], which nothing in this class acts
        /// on.
        /// </summary>
        [Encrypt]
        [Required]
        public string UserPassword { get; set; }

        [Required]
        public string DomainName { get; set; }

        [Required]
        public string Serverport { get; set; }

        public string BindingType { get; set; }

        [Required]
        public string InternetFacingDomain { get; set; }

        [Required]
        public string SqlReportServerUrl { get; set; }

        [Required]
        public string DomainController { get; set; }

        [Required]
        public string RootOu { get; set; }
    }
}
