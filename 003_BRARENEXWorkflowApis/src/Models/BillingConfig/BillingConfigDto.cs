/*
 * Carries one billing configuration between the API and its callers, built on StatusDto. It holds
 * feature switches, the billing schedule, currency settings, alert and penalty durations, and a
 * list of per-user billing settings. Ownership and audit values are kept out of serialized
 * payloads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    public class BillingConfigDto : StatusDto
    {
        public int BillingConfigId { get; set; }
        public bool BillingEnabled { get; set; }
        public bool GatewayEnabled { get; set; }
        public bool InvoicingEnabled { get; set; }
        public bool ProratedBilling { get; set; }
        public short BillingDay { get; set; }
        public short BillingHour { get; set; }
        public short DecimalPrecision { get; set; }
        public short MaxRetry { get; set; }
        public int DefaultCurrency { get; set; }
        public int GatewayCurrency { get; set; }
        public decimal ExchangeRate { get; set; }
        public bool AutoBilling { get; set; }
        public short BeforeDueAlert { get; set; }
        public short AfterDueAlert { get; set; }
        public bool GracePeriodEnabled { get; set; }
        /// <summary>
        /// GracePeriodDuration, like the other nullable ints below, sits next to a bool switch and
        /// may be null when no value is set.
        /// </summary>
        public int? GracePeriodDuration { get; set; }
        public bool AccessLockEnabled { get; set; }
        public int? AccessLockDuration { get; set; }
        public bool SuspendUsers { get; set; }
        public int? SuspendAfter { get; set; }
        public bool DeleteUsersEnabled { get; set; }
        public int? DeleteUserDuration { get; set; }
        public bool UsageBillingEnabled { get; set; }
        public int? UsagePercentage { get; set; }
        public bool TaxEnabled { get; set; }
        public DateTime DateAdded { get; set; }
        /// <summary>
        /// UsersBillingConfig is a public field rather than a property, which some serializers and
        /// model binders treat differently from the properties around it.
        /// </summary>
        public IList<UserBillingConfigDto> UsersBillingConfig;
        /// <summary>
        /// IgnoreDataMember leaves these members out of serialized output and out of what is read
        /// from serialized input.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public string Flag { get; set; }
        [IgnoreDataMember]
        public int? AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int? ModifiedBy { get; set; }
        [IgnoreDataMember]
        public int DeletedBy { get; set; }
    }
}
