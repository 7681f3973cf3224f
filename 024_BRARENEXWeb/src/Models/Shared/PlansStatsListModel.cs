/*
 * Holds plan statistics for one page, with inherited pagination fields and a separate total count.
 */
namespace BRARENEX.Web.Models.Shared
{
    using System.Collections.Generic;

    public class PlansStatsListModel : PaginationModel
    {
        public IList<PlansStatsModel> PlanStats { get; set; }

        public int TotalRecords { get; set; }
    }
}
