using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// One organization of a user: the organization, the user (the identity it is used by) and the
    /// server role it is kept on (its setting).
    /// </summary>
    public class UserOrganizationModel
    {
        [JsonProperty("organizationID")]
        public int OrganizationId { get; set; }

        public string SystemName { get; set; }

        public string RoleName { get; set; }

        public string ServerName { get; set; }

        [JsonProperty("subscriptionUserIdentityID")]
        public int SubscriptionUserIdentityId { get; set; }

        [JsonProperty("subscriptionSettingID")]
        public string SubscriptionSettingId { get; set; }

        /// <summary>
        /// The same setting, as a user's organizations searched by it name it.
        /// </summary>
        [JsonProperty("settingID")]
        public string SettingId => SubscriptionSettingId;
    }
}
