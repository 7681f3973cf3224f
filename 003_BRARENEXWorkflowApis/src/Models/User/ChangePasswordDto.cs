/*
 * Carries a single password value, marked with the Encrypt attribute, for a password change.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class ChangePasswordDto
    {
        [Encrypt]
        public string Password { get; set; }
    }
}
