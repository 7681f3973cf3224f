/*
 * Carries the add-user form for a SharePoint site, along with the site, organization and role data
 * the view needs. The CreateNewUser flag decides which fields are required. When it is true, the
 * user name, email, password and confirmation must be filled. When it is false, only RecipientName
 * is required. Validation messages are looked up by a page key and a message key.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointUserModel : TemplateModel
    {
        public int Country { get; set; }
        public int SPUserId { get; set; }

        /// <summary>
        /// Required only on the new-user path, so an empty name passes when CreateNewUser is false.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "add-sharepointsite", "JS2")]
        public string UserName { get; set; }
        public string DisplayName { get; set; }

        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "add-sharepointsite", "JS1")]
        public string UserEmailAddress { get; set; }

        public string UserPassword { get; set; }

        public string SiteUrl { get; set; }
        /// <summary>
        /// Defaults to true, so unless it is set otherwise the new-user fields are the required
        /// ones.
        /// </summary>
        public bool CreateNewUser { get; set; } = true;

        /// <summary>
        /// Required only when CreateNewUser is false, the reverse of the new-user fields.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, false, "list-exgmailboxes", "JS1")]
        public string RecipientName { get; set; }

        [UIHint("Password")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "add-user", "JS2")]
        public string Password { get; set; }


        /// <summary>
        /// Checked against Password by name, and required only when CreateNewUser is true, like
        /// Password.
        /// </summary>
        [EqualTo("Password", "add-user", "JS3")]
        [UIHint("Password")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "add-user", "JS15")]
        public string ConfirmPassword { get; set; }

        public string UserLogin { get; set; }
        public string SPDomain { get; set; }
        public int OrganizationId { get; set; }
        public int ParentSiteId { get; set; }
        public string ParentSiteURL { get; set; }
        public int ServerRoleId { get; set; }


        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }

        public IList<SharePointRoleModel> SharePointRoles { get; set; }

        public List<string> SelectedRoles { get; set; }
        public int SiteId { get; set; }
        public string SystemErrorMessage { get; set; }

        /// <summary>
        /// The domain of the site's users' logins (the site's domain), shown after the user name.
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// The languages the panel offers, to choose the user's from.
        /// </summary>
        public IEnumerable<System.Web.Mvc.SelectListItem> LanguageOptions { get; set; }
    }
}
