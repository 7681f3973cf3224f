/*
 * Describes one sold plan: which plan and user, how many were sold, when, whether it is disabled
 * and its billing details, along with StatusDto's fields. Several members carry
 * [IgnoreDataMember], so serializers that honor data-contract attributes neither write nor read
 * them. Those members hold internal links, such as the API user, the invoice and invoice item, a
 * resource violation report and a flag for purchase requests.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Attributes.Validation;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class SoldPlanDto : StatusDto
    {
        [NonZero]       public int                         PlanId                   { get; set; }
                        public string                      PlanName                 { get; set; }
        /// <summary>
        /// Internal only, so data-contract-aware serializers do not send or receive it.
        /// </summary>
        [IgnoreDataMember]
                        public int                         ApiUserId                { get; set; }
                        public int                         UserId                   { get; set; }
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default.
        /// </summary>
        [Required]      public string                      UserName                 { get; set; }
        [NonZero]       public int                         Quantity                 { get; set; }
                        public DateTime                    SoldDate                 { get; set; }
                        public int                         SoldPlanId               { get; set; }
                        public bool                        IsDisabled               { get; set; }
        [IgnoreDataMember]  
                        public int                         InvoiceId                { get; set; }
        [IgnoreDataMember]
                        public int                         InvoiceItemId            { get; set; }
        [IgnoreDataMember]
                        public ResourceQtyViolationReportDto ViolationResource        { get; set; }
                        public SoldPlanBillingDetailDto    BillingDetails           { get; set; }
        [IgnoreDataMember]
                        public bool                        IsPurchasePlanRequest    { get; set; }
                        /// <summary>
                        /// The outside billing service's plan and subscription the sale comes from,
                        /// when it comes from one.
                        /// </summary>
                        public string                      ZohoPlanId               { get; set; }
                        public string                      ZohoSubscriptionId       { get; set; }
    }
}
