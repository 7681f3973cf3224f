/*
 * Holds one currency's code, name, symbol and two flags, and shows IsActivated as a localized
 * yes/no caption.
 */
namespace BRARENEX.Web.Models.Currency
{
    using System.Web;

    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    public class CurrencyModel : TemplateModel
    {
        /// <summary>
        /// Strings start empty so bound fields never show null; both boolean flags start true.
        /// </summary>
        public CurrencyModel()
        {
            this.CurrencyId = 0;
            this.CurrencyCode = "";
            this.CurrencyName = "";
            this.DisplaySymbol = "";
            this.IsDeleted = true;
            this.IsActivated = true;
        }

        private CaptionDelegate CaptionLocalizer { get; set; }

        public int CurrencyId { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencyName { get; set; }

        public string DisplaySymbol { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// There is no setter, so form binding cannot write this property. Each read calls the
        /// statically imported T again, so the caption follows the current localization.
        /// </summary>
        public string IsActivatedString
        {
            get { return this.IsActivated ? T("YES_1") : T("NO_1"); }
        }

        public bool IsActivated { get; set; }
    }
}
