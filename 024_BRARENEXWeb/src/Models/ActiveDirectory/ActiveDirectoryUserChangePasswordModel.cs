/*
 * Holds a directory user's id and name with a new password and its confirmation; both password
 * fields are required and render through the Password template.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryUserChangePasswordModel : TemplateModel
    {
        public int ActiveDirectoryUserId { get; set; }
        public string UserName { get; set; }
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }
        /// <summary>
        /// EqualTo names the Password property as a string, so renaming Password means updating
        /// this argument too.
        /// </summary>
        [LocalizedRequired("add-user", "JS15")]
        [UIHint("Password")]
        [EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }
    }
}
