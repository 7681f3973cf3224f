/*
 * Carries currency search filters with the paging state inherited from PaginationModel.
 */
namespace BRARENEX.Web.Models.Currency
{
    using System.Web;

    using BRARENEX.Web.Models.Shared;

    public class CurrencySearchModel:PaginationModel
    {
        #region Constructors and Destructors

        public CurrencySearchModel()
        {
            this.CurrencyId = 0;
            this.CurrencyCode = "";
            this.CurrencyName = "";
            this.IsDeleted = true;
        }

        #endregion

        #region Properties

        public int CurrencyId { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencyName { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Unlike IsDeleted, this is nullable. A search can leave it unset as well as ask for true
        /// or false, and the constructor leaves it null.
        /// </summary>
        public bool? IsActivated { get; set; }

        #endregion
    }
}
