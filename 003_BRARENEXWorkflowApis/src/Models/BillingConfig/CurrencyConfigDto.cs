/*
 * Carries only the currency settings of a billing configuration: default currency, gateway
 * currency and exchange rate.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    public class CurrencyConfigDto : StatusDto
    {
        public int DefaultCurrency { get; set; }
        public int GatewayCurrency { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// BillingConfigId is ignored as well, so it cannot be set from a serialized body.
        /// </summary>
        [IgnoreDataMember]
        public int BillingConfigId { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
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
