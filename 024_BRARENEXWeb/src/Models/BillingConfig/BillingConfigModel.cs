/*
 * Holds one billing configuration as plain settable properties: on/off switches, day, hour and
 * count settings, currency fields, and lists of numbers grouped by name. It has no logic of its
 * own beyond whatever it inherits from TemplateModel.
 */
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class BillingConfigModel : BRARENEX.Web.Models.Shared.TemplateModel
    {
        public int BillingConfigId { get; set; }
        public int OwnerId { get; set; }
        public bool BillingEnabled { get; set; }
        public bool GatewayEnabled { get; set; }
        public bool InvoicingEnabled { get; set; }
        public bool ProratedBilling { get; set; }
        public int BillingDay { get; set; }
        public short BillingHour { get; set; }
        public short DecimalPrecision { get; set; }
        public short MaxRetry { get; set; }
        public bool AutoBilling { get; set; }
        public short BeforeDueAlert { get; set; }
        public short AfterDueAlert { get; set; }
        public bool GracePeriodEnabled { get; set; }
        /// <summary>
        /// Each Nullable&lt;int&gt; here stays null until set. Nothing in this class ties it to the
        /// bool beside it, so a reader can meet an enabled flag with a null number.
        /// </summary>
        public Nullable<int> GracePeriodDuration { get; set; }
        public bool AccessLockEnabled { get; set; }
        public Nullable<int> AccessLockDuration { get; set; }
        public bool SuspendUsers { get; set; }
        public Nullable<int> SuspendAfter { get; set; }
        public bool DeleteUsersEnabled { get; set; }
        public Nullable<int> DeleteUserDuration { get; set; }
        public bool UsageBillingEnabled { get; set; }
        public Nullable<int> UsagePercentage { get; set; }
        public int DefaultCurrency { get; set; }
        public decimal ExchangeRate { get; set; }
        public int OwnerDefaultCurrency { get; set; }
        public int GatewayCurrency { get; set; }
        public bool TaxEnabled { get; set; }
        /// <summary>
        /// If never assigned, DateAdded is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateAdded { get; set; }

        /// <summary>
        /// None of the lists has an initializer, so each is null until a caller assigns it and must
        /// be checked before enumerating. AutoBillingUsers and InvoicingUsers hold short values,
        /// while the others hold int.
        /// </summary>
        public IList<short> AutoBillingUsers { get; set; }
        public IList<int> UsageBillingUsers { get; set; }
        public IList<int> UsageBillingUsersAfter { get; set; }
        public IList<int> GracePeriodUsers { get; set; }
        public IList<int> GracePeriodUsersAfter { get; set; }
        public IList<int> AccessLockedUsers { get; set; }
        public IList<int> AccessLockedUsersAfter { get; set; }
        public IList<int> SuspendedUsers { get; set; }
        public IList<int> SuspendedUsersAfter { get; set; }
        public IList<int> DeleteUsers { get; set; }
        public IList<int> DeleteUsersAfter { get; set; }
        public IList<short> InvoicingUsers { get; set; }
        public IList<UserBillingConfigModel> UsersBillingConfig { get; set; }
        public int ApiUserId { get; set; }
        /// <summary>
        /// ModifiedBy can be null, while ApiUserId falls back to 0 when unset.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }
    }
}
