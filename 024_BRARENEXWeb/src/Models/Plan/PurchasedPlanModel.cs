/*
 * Holds search text, plan, owner and item values for purchased plans, along with the inherited
 * paging members; none of its properties carries a validation attribute.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Plan
{
    public class PurchasedPlanModel : PaginationModel
    {
        public int UserId { get; set; }
        public string SearchString { get; set; }
        public string PlanName { get; set; }
        public int OwnerId { get; set; }
        public int PlanId { get; set; }
        public int Quantity { get; set; }
        public int ItemRecurringDurations { get; set; }
    }
}
