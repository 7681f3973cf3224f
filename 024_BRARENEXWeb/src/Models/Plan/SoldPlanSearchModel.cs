/*
 * Carries the filters for a paged sold-plan search, adding plan, user, duration, operator,
 * criteria and date fields to PaginationModel. The integer ids default to 0 and SearchDate
 * defaults to null when not set. The class only holds these values and applies no filtering
 * itself.
 */
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class SoldPlanSearchModel : PaginationModel
    {
        private int planId;
        private int soldPlanId;
        private int userId;
        private string userName;
        private string planName;
        private int recurringDurationId;
        private int searchOperator;
        private string searchCriteria;
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime?, so an absent date is null.
        /// </summary>
        private Nullable<DateTime> searchDate;
        public int PlanId { get => planId; set => planId = value; }
        /// <summary>
        /// These two are auto-properties with no backing fields, unlike the rest of the class.
        /// </summary>
        public string SearchCondition { get; set; }
        public string SearchString { get; set; }
        public int SoldPlanId { get => soldPlanId; set => soldPlanId = value; }
        public int UserId { get => userId; set => userId = value; }
        public string UserName { get => userName; set => userName = value; }
        public string PlanName { get => planName; set => planName = value; }
        public int RecurringDurationId { get => recurringDurationId; set => recurringDurationId = value; }
        public int SearchOperator { get => searchOperator; set => searchOperator = value; }
        public string SearchCriteria { get => searchCriteria; set => searchCriteria = value; }
        public Nullable<DateTime> SearchDate { get => searchDate; set => searchDate = value; }
    }
}
