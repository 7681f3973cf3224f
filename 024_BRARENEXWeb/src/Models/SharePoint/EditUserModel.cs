/*
 * Holds the edit-user page's state: site and user ids, a templated general profile, roles and an
 * error message.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class EditUserModel : TemplateModel
    {
        public int SiteId { get; set; }
        public int SPUserId { get; set; }

        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }

        /// <summary>
        /// Nested model whose own attributes require a password and a matching confirmation.
        /// </summary>
        public SharePointUserChangePasswordModel Password { get; set; }

        public IList<SharePointRoleModel> SharePointRoles { get; set; }
        public string UserName { get; set; }
        public string SystemErrorMessage { get; set; }
    }
}
