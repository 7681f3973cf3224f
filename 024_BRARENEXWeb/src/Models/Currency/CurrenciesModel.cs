/*
 * Pairs a list of currency models with a TotalRecords count on top of inherited paging state; the
 * empty constructor leaves Currencies null.
 */
namespace BRARENEX.Web.Models.Currency
{
    using System.Collections.Generic;
    using System.Web;

    using BRARENEX.Web.Models.Shared;

    public class CurrenciesModel : PaginationModel
    {
        public CurrenciesModel()
        {
        }

        public IList<CurrencyModel> Currencies { get; set; }

        public int TotalRecords { get; set; }
    }
}
