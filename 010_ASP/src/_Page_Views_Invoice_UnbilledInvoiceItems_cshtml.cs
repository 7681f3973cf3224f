/*
 * Renders the unbilled-items page for one user as a compiled Razor view. Execute first sets the
 * title, breadcrumbs and buttons on the shared template model. It then chooses a currency symbol
 * from the session billing settings and writes a header box with the unbilled total. When the
 * model has items, it follows with a table of one row per item. Fixed markup goes out through
 * WriteLiteral and values through Write, so the order of the calls is the order of the HTML.
 */
namespace ASP {
    
    /// <summary>
    /// The view is typed to InvoiceItemsModel. Execute casts that model to TemplateModel to set the
    /// layout's title, breadcrumbs and buttons.
    /// </summary>
    public class _Page_Views_Invoice_UnbilledInvoiceItems_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Invoice.InvoiceItemsModel> {
        
        public _Page_Views_Invoice_UnbilledInvoiceItems_cshtml() {
        }
        
        /// <summary>
        /// Casts the current request's application object to global_asax. This throws
        /// InvalidCastException if the application is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
// A missing UserName becomes an empty string, so the title reads with empty quotes, e.g. "… of
// ''".
var userName = this.ViewBag.UserName ?? "";
BRARENEX.Web.Models.Invoice.InvoiceItemsModel model;
model = this.Model;
((BRARENEX.Web.Models.Shared.TemplateModel)(model)).Title = BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "UnbilledAmount") + " of \'" + userName + "\'";
 
 // The breadcrumb trail comes from BillingBCManager under this key. Buttons is then set to null,
 // so the template model carries no button list for this page.
 string bcKey = "InvoiceUnbilledInvoiceItems"; 
((BRARENEX.Web.Models.Shared.TemplateModel)(this.Model)).BredCrums = BRARENEX.Web.Common.BillingBCManager.GetBC(bcKey, false);

((BRARENEX.Web.Models.Shared.TemplateModel)(this.Model)).Buttons = null;

// ViewBag values are dynamic. When UnbilledAmount is absent, 0 is written, giving "Unbilled $0"
// when the symbol is "$".
var unbilledAmount = this.ViewBag.UnbilledAmount ?? 0;

 // Users with their own billing enabled see their billing currency symbol; others see the owner's
 // symbol. The same symbol prefixes every amount on the page.
 string currencySymbol = (BRARENEX.Web.Common.SessionObjects.UserBillingEnabled) ? BRARENEX.Web.Common.SessionObjects.BillingCurrencySymbol : BRARENEX.Web.Common.SessionObjects.OwnerBillingCurrencySymbol;

// Header row: an empty col-sm-9 column followed by a col-sm-3 box that shows the unbilled total.
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-9\"");

WriteLiteral(">\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"col-sm-3\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"unbuild\"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" style=\"color: #fff; text-align: center; font-size:28px; line-height: 3;\"");

WriteLiteral("> Unbilled ");

// Symbol and amount are written back to back with no space, e.g. "$" and 12.5 give "$12.5". The
// amount uses its default string form.
Write(currencySymbol);

Write(unbilledAmount);

WriteLiteral("</p>\r\n            </div>\r\n        </div>\r\n\r\n\r\n    </div>    \r\n");

         // An empty list skips the whole table, leaving only the header box and the closing div.
         // InvoiceDetails must not be null here, or Count throws.
         if (this.Model.InvoiceDetails.Count > 0)
        {

WriteLiteral("        <div");

WriteLiteral(" class=\"table-responsive m-t\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table invoice-table\"");

// Column headings are localized from the invoice-details group, in the same order as the cells
// written for each row below.
WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th>");

                            Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "ItemDetails"));

WriteLiteral("</th>\r\n                        <th>");

                            Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "Status"));

WriteLiteral("</th>\r\n                        <th>");

                            Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "TotalPrice"));

WriteLiteral("</th> \r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

                                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "Discount"));

WriteLiteral("</th>\r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

                                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "TaxAmount"));

WriteLiteral("</th> \r\n                        <th>");

                            Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "NetPrice"));

WriteLiteral("</th>  `         \r\n                    </tr>\r\n                </thead>\r\n  " +
"              <tbody>\r\n");

                         // One table row per detail, with cells for name and type, status,
                         // quantity pricing, discount, tax and net amount.
                         foreach (var detail in this.Model.InvoiceDetails)
                        {

WriteLiteral("                        <tr>\r\n                            <td>\r\n                " +
"                <div><strong>");

                                                       Write(detail.SourceItemName);

WriteLiteral(" -\r\n");

                                         // Picks the type label by priority. Promotional wins over
                                         // Setup, and anything else counts as an advance payment.
                                         // Contains is case-sensitive, and InvoiceItemType must be
                                         // non-null for non-promotional items.
                                         if (detail.IsPromotional)
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "Promotional"));
                                        }
                                        else if (detail.InvoiceItemType.Contains("Setup"))
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "Setup"));
                                        }
                                        else
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "AdvancePayment"));
                                        }

WriteLiteral("                \r\n                                     </strong>\r\n        " +
"                        </div>\r\n                                <small>\r\n");

                                         // Repeats the same three-way choice for the small
                                         // caption. Promotional and advance-payment items show a
                                         // FromDate–ToDate range; setup items show only a label.
                                         if (detail.IsPromotional)
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "PromotionalPriceFor"));
                                   // Html.Raw keeps the non-breaking spaces as markup instead of
                                   // encoding them, giving "label : from - to".
                                   Write(this.Html.Raw("&nbsp;:&nbsp;"));
                                   Write(BRARENEX.Web.Common.Extensions.ToHCDateString(detail.FromDate, false));
                                   Write(this.Html.Raw("&nbsp;-&nbsp;"));
                                   Write(BRARENEX.Web.Common.Extensions.ToHCDateString(detail.ToDate, false));
                                        }
                                        else if (detail.InvoiceItemType.Contains("Setup"))
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "SetupPrice"));
                                        }
                                        else
                                        {
                                   Write(BRARENEX.Web.Common.Localizer.T(this.Html, "invoice-details", "AdvancePaymentFor"));
                                   Write(this.Html.Raw("&nbsp;:&nbsp;"));
                                   Write(BRARENEX.Web.Common.Extensions.ToHCDateString(detail.FromDate, false));
                                   Write(this.Html.Raw("&nbsp;-&nbsp;"));
                                   Write(BRARENEX.Web.Common.Extensions.ToHCDateString(detail.ToDate, false));
                                        }

WriteLiteral("\r\n                                </small>\r\n                            </td>" +
"\r\n                            <td>\r\n");

                                 // A null or empty status leaves the cell blank.
                                 if (!string.IsNullOrEmpty(detail.InvoiceItemStatus))
                                {
                                     // The comparison ignores case, so "Due" and "DUE" both get
                                     // the red label. The status string itself is the localization
                                     // key in the billing-invoices group.
                                     if (detail.InvoiceItemStatus.ToLowerInvariant() == "due")
                                    {

WriteLiteral("                                         <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

                                                                               Write(BRARENEX.Web.Common.Localizer.T(this.Html, "billing-invoices", detail.InvoiceItemStatus));

WriteLiteral("</span>\r\n");

                                    }
                                    else if (detail.InvoiceItemStatus.ToLowerInvariant() == "paid")
                                    {

WriteLiteral("                                         <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

                                                                               Write(BRARENEX.Web.Common.Localizer.T(this.Html, "billing-invoices", detail.InvoiceItemStatus));

WriteLiteral("</span>\r\n");

                                    }
                                    else
                                    {
                                   // Any other status is written as-is, without a label or
                                   // localization. Write HTML-encodes it.
                                   Write(detail.InvoiceItemStatus);
                                    }
                                }

WriteLiteral("                            </td>\r\n                            <td>");

                                            // Shows quantity × unit price = sub-amount exactly as
                                            // stored. The view neither computes nor checks the
                                            // product, e.g. 2, 5 and 10 render "2 x $5 = $10".
                                            Write(detail.Quantity);

WriteLiteral(" <span>x ");

                                                                  Write(currencySymbol);

                                                                      Write(detail.UnitPrice);

WriteLiteral(" = ");

                                                                                            Write(currencySymbol);

                                                                                                Write(detail.SubAmount);

WriteLiteral("</span></td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

                                                     // Discount is written with a "%" suffix and no
                                                     // currency symbol, so it is shown as a rate rather
                                                     // than an amount.
                                                     Write(detail.Discount);

WriteLiteral(" %</td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

                                                     Write(currencySymbol);

                                                         Write(detail.TaxAmount);

WriteLiteral("</td>\r\n                            <td>");

                           // Net amount uses the stored Amount value, with the same currency
                           // symbol as the other money cells.
                           Write(currencySymbol);

                               Write(detail.Amount);

WriteLiteral("</td>\r\n                        </tr>\r\n");

                         }

WriteLiteral("             \r\n                </tbody>\r\n            </table>\r\n        </d" +
"iv>\r\n");

WriteLiteral("        <!-- /table-responsive -->\r\n");

        }

// Closes the outer div that opens before the header row; it is written whether or not the table
// appears.
WriteLiteral("</div>\r\n\r\n");

        }
    }
}
