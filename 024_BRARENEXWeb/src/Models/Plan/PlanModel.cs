/*
 * Holds a plan's editable fields, its resources and its billing details, and builds display
 * strings for views from them. The string properties read BillingDetails, IsAvailable and
 * SoldInstances and format them in the culture given by CurrentCultureName, which uses the HTTP
 * context when one exists and the thread culture otherwise. They carry JsonIgnore, so serialized
 * plans hold only the raw values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Plan
{
    public class PlanModel:TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// The culture the values are shown in: the request's.
        /// </summary>
        private string CurrentCultureName => System.Web.HttpContext.Current != null
            ? BRARENEX.Web.Common.CultureExtensions.GetThreadCulture(System.Web.HttpContext.Current)
            : System.Globalization.CultureInfo.CurrentCulture.Name;

        public int PlanId { get; set; }
        /// <summary>
        /// DisplayName is the only property here with a required-validation attribute.
        /// </summary>
        [LocalizedRequired("add-plan", "JS1")]
        public string DisplayName{ get; set; }
        public string UserName { get; set; }
        public string Description { get; set; }
        public string CancelationPolicy { get; set; }
        public bool IsAvailable { get; set; }
        /// <summary>
        /// It has no setter and returns false for every plan, so nothing set on the model changes
        /// it.
        /// </summary>
        public bool IsPromotional { get { return false; } }
        [Newtonsoft.Json.JsonIgnore]
        public string SoldInstancesString
        {
            get
            {
                // It passes false and CaptionKeys.TextNone along with the culture, and the
                // helper's result object supplies the final string.
                return ViewModelHelper.GetDisplayableValue(SoldInstances, false, CaptionKeys.TextNone,CurrentCultureName).DisplayableValueString;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string IsAvailableString
        {
            get
            {   
               // It turns the flag into HTML through the culture-aware display-name extension,
               // then into a plain string.
               return IsAvailable
                    .GetHtmlDisplayName(CurrentCultureName).ToHtmlString();
            }
        }
        public bool VisibleToUsers { get; set; }
        public int OwnerId { get; set; }
        public int SoldInstances { get; set; }
        public string SystemName { get; set; }
        public DateTime DateAdded { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string SetupPriceString
        {
            get
            {
                // Without billing data, the price shown is the helper's display of 0, so views
                // still get a value.
                if (BillingDetails == null)
                {
                    return ViewModelHelper.GetDisplayableValue(0, false, CaptionKeys.TextNone, CurrentCultureName).DisplayableValueString;
                }

                // The applied setup cost is divided by 1.333 unless the currency symbol is exactly
                // "$". For example, 13.33 in another currency becomes 10, while 13.33 with "$"
                // stays 13.33.
                return
                    string.Format("{0:0.00}",
                        ViewModelHelper.GetDisplayableValue(
                            (decimal) BillingDetails.AppliedSetupCost/
                            (BillingDetails.CurrencySymbol == "$" ? 1 : 1.333M), false,
                            CaptionKeys.TextNone,CurrentCultureName).DisplayableValueString);
            }
        }

       
        [Newtonsoft.Json.JsonIgnore]
        public string StatusHtml
        {
            get
            {
               // Every plan gets the same display, because the status is the literal "green" and
               // IsActive and IsArchived are not read.
               return
                   ("green".GetHtmlDisplayName(CurrentCultureName).ToHtmlString());
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public string ReccPriceString
        {
            get
            {
                if (BillingDetails == null)
                {
                    return ViewModelHelper.GetDisplayableValue(0, false, CaptionKeys.TextNone, CurrentCultureName).DisplayableValueString;
                }
                // The first non-empty set among the 30-, 90-, 180- and 365-day durations is
                // chosen. For example, entries of 90 and 365 days give the 90-day set, since there
                // is no 30-day entry.
                List<ItemRecurringDurationsModel> durationsModels = BillingDetails.RecurringCost.Where(z => z.DayCount == 30).ToList();
                if (!durationsModels.Any())
                {
                     durationsModels = BillingDetails.RecurringCost.Where(z => z.DayCount == 90).ToList();
                }
                if (!durationsModels.Any())
                {
                     durationsModels = BillingDetails.RecurringCost.Where(z => z.DayCount == 180).ToList();
                }
                if (!durationsModels.Any())
                {
                     durationsModels = BillingDetails.RecurringCost.Where(z => z.DayCount == 365).ToList();
                }
                if (!durationsModels.Any())
                {
                    // When none of those day counts is present, any entry qualifies, taken in list
                    // order.
                    durationsModels = BillingDetails.RecurringCost;
                }
                if (!durationsModels.Any())
                {
                    // With no recurring price at all the plan shows none.
                    durationsModels = new List<ItemRecurringDurationsModel> { new ItemRecurringDurationsModel() };
                }
               // Only the first entry of the chosen set counts, and its per-day cost goes through
               // the same non-"$" division by 1.333 as the setup price.
               return
                        string.Format("{0:0.00}",
                            ViewModelHelper.GetDisplayableValue(
                                ((decimal)durationsModels[0].AppliedCostPerDay / (BillingDetails.CurrencySymbol == "$" ? 1 : 1.333M)), false,
                                CaptionKeys.TextNone,CurrentCultureName).DisplayableValueString);
            }
        }
        public int Quantity { get; set; }

        /// <summary>
        /// Resources, components, billing details and user ids have no initializer, so they stay
        /// null until a caller assigns them. The two price strings check BillingDetails for this.
        /// </summary>
        public IList<PlanResourceModel> Resources { get; set; }
        public IList<PlanResourceComponentModel> ResourceComponents { get; set; }
        public ItemBillingDetailsModel BillingDetails { get; set; }
        public IList<int> VisibleToUserIds { get; set; }

        /// <summary>
        /// Who added and last changed the plan, and when (the panel's record of the edit).
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsActive { get; set; }
        public bool IsArchived { get; set; }
        public string Summary { get; set; }
        public string Script { get; set; }

        /// <summary>
        /// The servers, roles and add-ons chosen on the plan's resources page.
        /// </summary>
        public List<PlanServerModel> ActiveServerList { get; set; } = new List<PlanServerModel>();
        /// <summary>
        /// Unlike the lists above, these three start empty, so items can be added without a null
        /// check.
        /// </summary>
        public List<PlanRoleModel> ActiveRoleList { get; set; } = new List<PlanRoleModel>();
        public List<PlanAddOnModel> ActiveAddonList { get; set; } = new List<PlanAddOnModel>();
    }
}
