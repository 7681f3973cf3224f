/*
 * Carries a new password that must be present, pass the complex-password rule, and is marked for
 * encryption.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserChangePasswordDto
    {
        [Required]
        [ComplexPassword]
        [Encrypt]
        public string Password { get; set; }
    }
}
