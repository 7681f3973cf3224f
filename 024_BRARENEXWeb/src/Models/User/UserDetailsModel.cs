/*
 * Bundles a user's auth token, account record, profile, settings and billing configuration into
 * one object built on the shared template model.
 */
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user   
    /// </summary>
    public class UserDetailsModel : TemplateModel
    {
        public string AuthToken { get; set; }
        public UserModel UserInfo { get; set; }
        public UserProfileModel GeneralProfile { get; set; }
        public UserSettingsModel UserSettings { get; set; }
        /// <summary>
        /// The billing settings type comes from the billing config models rather than the user
        /// models.
        /// </summary>
        public BillingSettingsModel BillingConfig { get; set; }
    }
}
