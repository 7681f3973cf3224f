using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// Here both password fields are always required, unlike the conditional rules on
    /// SharePointUserModel.
    /// </summary>
    public class SharePointUserChangePasswordModel : TemplateModel
    {
        public int SPUserId { get; set; }
        public int SiteId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Whether the organization's directory is synchronized, so that its password policy
        /// judges the new password too.
        /// </summary>
        public bool CheckPasswordWithActiveDirectory { get; set; }

        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }

        [UIHint("Password")]
        [EqualTo("Password", "add-user", "JS3")]
        [LocalizedRequired("add-user", "JS15")]
        public string ConfirmPassword { get; set; }
    }
}
