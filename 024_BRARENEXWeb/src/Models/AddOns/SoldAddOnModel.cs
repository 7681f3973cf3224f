/*
 * Extends AddOnResourcesModel with the fields used to show a sold add-on. It also adds a paged
 * list model and a paged search model for sold add-ons.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.AddOns
{
    public class SoldAddOnModel : AddOnResourcesModel
    {
        public int SoldAddOnId { get; set; }
        public string DisplayName { get; set; }
        public string Type { get; set; }
        public string UserName { get; set; }
        public int UnitSize { get; set; }
        /// <summary>
        /// Joins UnitSize and BillingMethod with a space, so UnitSize 5 with BillingMethod "GB"
        /// reads "5 GB". A null BillingMethod gives "5 ".
        /// </summary>
        public string ResourceQuantity
        {
            get
            {
                return UnitSize.ToString() + " " + BillingMethod;
            }
        }
        public string BillingMethod { get; set; }
        public string PlanName { get; set; }
        public DateTime DateAdded { get; set; }
        public float RecurringDiscount { get; set; }
        public int RecurringDurationId { get; set; }
    }
    public class SellAddonsModel : PaginationModel
    {
        public IList<SoldAddOnModel> SoldAddonList { get; set; }
        public int TotalRecords { get; set; }
    }
    /// <summary>
    /// Holds the search filters, with paging inherited from PaginationModel.
    /// </summary>
    public class SellAddonSearchModel : PaginationModel
    {
        public int PlanId { get; set; }
        public int SoldAddOnId { get; set; }
        public int SoldPlanId { get; set; }
        public string SoldAddOnName { get; set; }
        public string UserName { get; set; }
        public string SoldPlanName { get; set; }
    }
}
