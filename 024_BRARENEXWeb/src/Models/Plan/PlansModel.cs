/*
 * Holds one page of plans, the inherited paging members and a separate record total.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class PlansModel : PaginationModel
    {
        public List<PlanModel> Plans { get; set; }
        public int TotalRecords { get; set; }
    }
}
