using System.Collections.Generic;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Breadcrumb trails of the billing pages. The texts are the "billing-bc" captions: the
    /// billing section, the invoice list when the page was opened from it, then the page itself
    /// (its caption key is the page's key, e.g. "InvoiceUnbilledInvoiceItems").
    /// </summary>
    public static class BillingBCManager
    {
        private const string CaptionHead = "billing-bc";

        /// <summary>
        /// The trail of the billing page <paramref name="key"/>; with <paramref name="fromInvoices"/>
        /// the invoice list stands between the section and the page.
        /// </summary>
        public static List<string> GetBC(string key, bool fromInvoices = false)
        {
            var trail = new List<string> { Localizer.T(CaptionHead, "Billing") };
            if (fromInvoices)
            {
                trail.Add(Localizer.T(CaptionHead, "Invoices"));
            }

            trail.Add(Localizer.T(CaptionHead, key));
            return trail;
        }
    }
}
