/*
 * Holds one page of recurring durations. TotalRecords gives the full count, and the paging values
 * come from PaginationModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class RecurringDurationsModel : PaginationModel
    {
        public int TotalRecords { get; set; }
        public IList<RecurringDurationModel> RecurringDurations { get; set; }
    }
}
