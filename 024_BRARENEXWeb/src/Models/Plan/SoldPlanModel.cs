/*
 * Represents one sold plan for listing and editing: ids, buyer, quantity, sale date and a nested
 * SoldPlanBillingDetailsModel. The constructor creates the billing details object, so the derived
 * string properties can read it without a null check unless a caller later sets BillingDetails to
 * null. Those properties format the billing dates through BelleMex helpers and the prices with the
 * "0.00" pattern. They carry JsonIgnore, so Newtonsoft.Json leaves them out when serializing.
 * SoldPlansModel keeps a list of these.
 */
using BRARENEX.Common;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class SoldPlanModel : TemplateModel
    {
        private int soldPlanId;
        private int planId;
        private string planName;
        private int userId;
        private string userName;
        /// <summary>
        /// The explicit initializers equal the type defaults: 0, and DateTime.MinValue.
        /// </summary>
        private int quantity = default(int);
        private DateTime soldDate = default(DateTime);
        /// <summary>
        /// This is stored separately from SoldDate; nothing here derives one from the other.
        /// </summary>
        private string soldDateString;
        private bool isDisabled;
        /// <summary>
        /// This is a double, while BillingDetails.RecurringDiscount is a decimal. The class keeps
        /// the two as separate values and does not sync them.
        /// </summary>
        private double recurringDiscount;
        private SoldPlanBillingDetailsModel billingDetails;
        private bool hFlag;
        public int SoldPlanId { get => soldPlanId; set => soldPlanId = value; }
        [LocalizedRequired("plan-mgr", "JS4")]
        public int PlanId { get => planId; set => planId = value; }
        public string PlanName { get => planName; set => planName = value; }
        public int UserId { get => userId; set => userId = value; }
        [LocalizedRequired("plan-mgr", "JS2")]
        public string UserName { get => userName; set => userName = value; }
        public int Quantity { get => quantity; set => quantity = value; }
        public DateTime SoldDate { get => soldDate; set => soldDate = value; }
        public string SoldDateString { get => soldDateString; set => soldDateString = value; }
        /// <summary>
        /// This returns PlanName unchanged and has no JsonIgnore, unlike the other derived strings.
        /// </summary>
        public string PlanNameString => PlanName;
        public bool IsDisabled { get => isDisabled; set => isDisabled = value; }
        [JsonIgnore]
        public string DueSinceString => BelleMex.CalculateDueSince(BillingDetails.PaidTillDate, BillingDetails.DueSince);
        [JsonIgnore]
        public string NextInvoiceDateString => BelleMex.GetDateString(BillingDetails.NextInvoiceDate);
        [JsonIgnore]
        public string PaidTillDateString => BelleMex.GetDateString(BillingDetails.PaidTillDate);
        public double RecurringDiscount { get => recurringDiscount; set => recurringDiscount = value; }
        [JsonIgnore]
        public string RecurringPriceString => BillingDetails.RecurringPrice.ToString("0.00");
        [JsonIgnore]
        public string PerMonthRecurringPriceString => BillingDetails.PerMonthRecurringPrice.ToString("0.00");
        public SoldPlanBillingDetailsModel BillingDetails { get => billingDetails; set => billingDetails = value; }
        public bool HFlag { get => hFlag; set => hFlag = value; }
        public SoldPlanModel()
        {
            billingDetails = new SoldPlanBillingDetailsModel();
        }
    }

}
