/*
 * Carries Active Directory connection settings: server address, admin account and admin password
 * must be present to pass DataAnnotations validation, while the domain controller and root OU path
 * are optional.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ActiveDirectorySettingsDto
    {
        [Required]
        public string ServerIp { get; set; }
        [Required]
        public string ADAdmin { get; set; }
        [Required]
        [Encrypt]
        public string ADAdminPassword { get; set; }
        public string DomainController { get; set; }
        public string RootOrganizationalUnitPath { get; set; }
    }
}
