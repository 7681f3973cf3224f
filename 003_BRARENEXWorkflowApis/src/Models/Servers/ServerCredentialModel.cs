/*
 * Carries a required username and password for a server; the password also has the Encrypt
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class ServerCredentialModel : StatusDto
    {
        [Required]
        public string UserName { get; set; }
        [Required]
        [Attributes.Encrypt]
        public string Password { get; set; }
    }
}
