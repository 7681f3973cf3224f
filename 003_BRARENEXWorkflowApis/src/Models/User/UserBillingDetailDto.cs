/*
 * Extends the user DTO with billing figures: current balance, unbilled subscription and usage
 * amounts, billing status with its start date, and the billing date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;


namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserBillingDetailDto : UserDto
    {
        public decimal CurrentBalance { get; set; }

        public decimal UnbilledSubscriptionAmount { get; set; }

        public decimal UnbilledUsageAmount { get; set; }


        public string BillingStatus { get; set; }

        public DateTime? BillingStatusStartDate { get; set; }

        /// <summary>
        /// BillingStatusDuration and Balance are skipped by serializers that honor
        /// IgnoreDataMember, so they are not read from or written to payloads.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int? BillingStatusDuration { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public decimal? Balance { get; set; }

        public DateTime? BillingDate { get; set; }

        public int IsDisabled { get; set; }
    }
}
