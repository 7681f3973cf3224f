/*
 * Carries one sold plan: which plan went to which user, the quantity, owner, sale date and audit
 * ids, and billing detail in a nested SoldPlanBillingDetail. Through IPagedRequest the same object
 * also works as a query, carrying search fields together with sort and paging values.
 */
using System;
using System.Data;
using Contracts;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SoldPlan : BusinessBaseObject, IPagedRequest
    {
        public int SoldPlanId { get; set; }
        public int PlanId { get; set; }
        public string PlanName { get; set; }

        public int UserId { get; set; }
        public string UserName { get; set; }

        public int Quantity { get; set; }

        public int OwnerId { get; set; }
        public DateTime SoldDate { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can hold no value at all.
        /// </summary>
        public bool? IsDisabled { set; get; }


        public string Flag { get; set; }
        public int SwitchToPlanId { get; set; }

        public int RecurringDurationId { get; set; }

        /// <summary>
        /// The plan and subscription of the outside billing service the sale came from, when it
        /// came from one.
        /// </summary>
        public string ZohoPlanId { get; set; }
        public string ZohoSubscriptionId { get; set; }

        /// <summary>
        /// Nullable, so a request can leave these search filters unset.
        /// </summary>
        public int? SearchOperator { set; get; }
        public DateTime? SearchDate { set; get; }

        public string SearchCriteria { get; set; }

        public SoldPlanBillingDetail BillingDetails { get; set; }

        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }

        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }

        /// <summary>
        /// Reports success without reading any column of the row, so no property is set from it.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
