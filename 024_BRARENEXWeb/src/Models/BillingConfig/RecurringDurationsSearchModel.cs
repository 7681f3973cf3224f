using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    /// <summary>
    /// Adds nothing to PaginationModel, so a search carries only the paging values.
    /// </summary>
    public class RecurringDurationsSearchModel:PaginationModel
    {
    }
}
