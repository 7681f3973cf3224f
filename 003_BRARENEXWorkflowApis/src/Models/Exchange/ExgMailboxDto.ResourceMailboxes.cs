using System;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A mailbox's details as the panel records them for its resource (read by the resource
    /// mailboxes' GetExgMailboxDetails): the resource, plan and price, the user, its advanced
    /// and ActiveSync settings, groups, roles, Skype, delegates and booking-policy users.
    /// </summary>
    public partial class ExgMailboxDto
    {
        public int ExgMailboxId { get; set; }
        public int ResourceId { get; set; }
        public CProxyAddress ProxyAddresses { get; set; }
        public string tpResourceName { get; set; }
        public decimal Cost { get; set; }
        public int? PlanId { get; set; }
        public string UnifiedAccessToken { get; set; }
        public bool LoadMailUser { get; set; }
        public int? NextDays { get; set; }
        public DateTime? LastRetryDateTime { get; set; }
        public int RetryCount { get; set; }
        public int? ResourceServiceStatus { get; set; }
        public ExchangeResourceMailboxDto ExgMailBoxUser { get; set; }
        public UserMailboxAdvancedPropertiesDto ExgMailboxAdvancedProperties { get; set; }

        /// <summary>
        /// The mailbox's ActiveSync features by name, on or off.
        /// </summary>
        public Dictionary<string, bool> ExgActiveSyncMailboxFeatures { get; set; }
        public string SecurityGroup { get; set; }
        public List<int> OfficeAdminRoles { get; set; }
        public string BillingGroup { get; set; }
        public bool PasswordNeverExpires { get; set; }
        public bool PasswordResetByUser { get; set; }
        public bool ChangePasswordAtLogon { get; set; }
        public int? AuthenticationType { get; set; }
        public bool IsBlocked { get; set; }
        public SkypeSettings SkypeSettings { get; set; }
        public List<RecipientAccessSettings> DelegatesSettings { get; set; }

        /// <summary>
        /// The mailbox's booking-policy users' names, by policy (Bookin, Requestin, Requestout).
        /// </summary>
        public Dictionary<string, List<string>> MailboxPolicySettings { get; set; }
        public string PasswordInExcel { get; set; }
        public string WvdPasswordInExcel { get; set; }
        public bool IsShared { get; set; }
        public bool WvdTenantAdmin { get; set; }
        public bool WvdRoleExemptUser { get; set; }
    }
}
