/*
 * Holds an item's setup and recurring pricing and derives the discounted costs from it.
 * DefaultSetupDiscount and DefaultRecurringDiscount are percentages. AppliedSetupCost and
 * RecurringCost are recomputed from the current values on every read, so they never go stale after
 * an edit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class ItemBillingDetailsModel : TemplateModel
    {
        public int ItemBillingDetailId { get; set; }    
        [LocalizedRequired(resourceSetKey: "add-plan", key: "JS12")]
        public decimal SetupPrice { get; set; }
        /// <summary>
        /// As an example, a SetupPrice of 50 with a DefaultSetupDiscount of 10 gives an
        /// AppliedSetupCost of 50 * 90 / 100 = 45. A discount above 100 gives a negative cost.
        /// </summary>
        [LocalizedRequired(resourceSetKey: "add-plan", key: "JS8")]
        public decimal DefaultSetupDiscount { get; set; }
        [LocalizedRequired(resourceSetKey: "add-plan", key: "JS6")]                
        public decimal DefaultRecurringDiscount { get; set; }       
        [LocalizedRequired(resourceSetKey: "add-plan", key: "JS11")]
        public decimal PromotionalPrice { get; set; }
        public int PromotionalDurationId { get; set; }
        public string PromotionalDuration { get; set; }
        public bool IsUsageBased { get; set; }
        /// <summary>
        /// RecurringCost builds new copies of these entries on each read and leaves this list
        /// unchanged. If the list is null it yields an empty list. In each copy, a null
        /// RecurringPrice counts as 0, and a zero DayCount gives a per-day cost of 0 rather than a
        /// division error. As an example, a price of 30, a discount of 10 and 30 days give 30 * 90
        /// / 100 / 30 = 0.9 per day.
        /// </summary>
        public IList<ItemRecurringDurationsModel> RecurringDurations { get; set; }

        /// <summary>
        /// The setup price less the default setup discount (a percentage).
        /// </summary>
        public decimal AppliedSetupCost => SetupPrice * (100 - DefaultSetupDiscount) / 100;

        /// <summary>
        /// The symbol of the currency the prices are in.
        /// </summary>
        public string CurrencySymbol { get; set; } = "$";

        /// <summary>
        /// The recurring prices, each with its days and its cost per day after the default
        /// recurring discount.
        /// </summary>
        public List<ItemRecurringDurationsModel> RecurringCost =>
            (RecurringDurations ?? new List<ItemRecurringDurationsModel>()).Select(d => new ItemRecurringDurationsModel
            {
                ItemRecurringDurationId = d.ItemRecurringDurationId,
                RecurringDurationId = d.RecurringDurationId,
                RecurringMonths = d.RecurringMonths,
                RecurringPrice = d.RecurringPrice,
                IsDefault = d.IsDefault,
                RecurringDuration = d.RecurringDuration,
                AppliedCostPerDay = d.DayCount == 0 ? 0 : (d.RecurringPrice ?? 0) * (100 - DefaultRecurringDiscount) / 100 / d.DayCount
            }).ToList();
    }
}
