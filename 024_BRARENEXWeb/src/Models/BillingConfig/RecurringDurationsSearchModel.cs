using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    /// <summary>
    /// The paging values and the status of the durations searched for.
    /// </summary>
    public class RecurringDurationsSearchModel:PaginationModel
    {
        public int StatusId { get; set; }
    }
}
