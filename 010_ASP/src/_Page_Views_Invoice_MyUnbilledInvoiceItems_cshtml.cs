/*
 * Renders the unbilled-items page as HTML from an InvoiceItemsModel plus two ViewBag values, hFlag
 * and UnbilledAmount. Before writing any markup, Execute fills in the model's title, breadcrumb
 * trail and button set. It then writes a summary box with the unbilled total, and a table with one
 * row per entry in Model.InvoiceDetails only when that list has entries. Every money figure is
 * prefixed with SessionObjects.OwnerBillingCurrencySymbol. Markup is written strictly in page
 * order, so the outer div opened first stays open until the final literal closes it.
 */
namespace ASP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
using BRARENEX.Web;
using BRARENEX.Web;
using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web;
    using BRARENEX.Web;
    using BRARENEX.Web.Models.Invoice;
    
    #line 1 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
using BRARENEX.Web.Common;
    
    #line 4 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 11 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 2 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 3 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 5 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
using BRARENEX.Web.Models.Invoice;

    #line default
    #line hidden
    
    #line 6 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
using BRARENEX.Web.Models.Shared;

    #line default
    #line hidden
    
    #line 7 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
using System.Web.UI.HtmlControls;

    #line default
    #line hidden
    
    #line 8 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 9 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 10 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
using BRARENEX.Web.Common;

    #line default
    #line hidden
    
    #line 12 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 13 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 14 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"

    #line default
    #line hidden
    
    #line 15 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
    using System.Web.UI.HtmlControls;

    #line default
    #line hidden
    
    /// <summary>
    /// Typed view page whose Model is an InvoiceItemsModel; Execute is its single rendering entry
    /// point and reads Model, ViewBag, Html and SessionObjects.
    /// </summary>
    public class _Page_Views_Invoice_MyUnbilledInvoiceItems_cshtml : System.Web.Mvc.WebViewPage<InvoiceItemsModel>
    {
        /// <summary>
        /// Parameterless constructor with no setup; all per-request state comes from the page
        /// context when Execute runs.
        /// </summary>
        public _Page_Views_Invoice_MyUnbilledInvoiceItems_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running HttpApplication as global_asax so the view can reach
        /// application-level members.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if Context.ApplicationInstance
                // is any other application type.
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Writes the whole page in one pass: model setup first, then the summary box, then the
        /// optional item table, then the closing div. Write HTML-encodes plain values, while
        /// WriteLiteral emits its text unchanged. Model and Model.InvoiceDetails must be non-null,
        /// because both are dereferenced without checks.
        /// </summary>
        public override void Execute()
        {
            
            #line 17 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
             // ViewBag is dynamic, so fromInvoices is dynamic and becomes false when hFlag was
             // never set. For example, with hFlag unset the action name is
             // "InvoiceMyUnbilledInvoiceItems"; with hFlag true it is "InvoiceMyInvoicesIndex". A
             // non-boolean hFlag would fail at runtime when negated.
             Model.Title = Localizer.T(Html, "billing-invoices", "MyUnbilledAmount"); var fromInvoices = ViewBag.hFlag ?? false; string actionName = !fromInvoices ? "InvoiceMyUnbilledInvoiceItems" : "InvoiceMyInvoicesIndex";
            
            #line default
            #line hidden
            
            #line 17 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
              // The breadcrumb list is built from both the chosen action name and the flag, so the
              // same view can show two different trails depending on how it was reached.
              Model.BredCrums = BillingBCManager.GetBC(actionName, fromInvoices);

            #line default
            #line hidden
            
            #line 22 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
             // Clears any button set on the model, so no action buttons are carried with this
             // page's model.
             Model.Buttons = null;

            #line default
            #line hidden
            
            #line 40 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
             // Falls back to 0 when the controller put no UnbilledAmount in ViewBag, so the
             // summary box still shows a figure. The value is written as-is, with no rounding or
             // number format.
             var totalAmount = (ViewBag.UnbilledAmount ?? 0);

            #line default
            #line hidden
// Opens the outer container div; it stays open through the optional table and is closed by the
// very last literal.
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-9\"");

WriteLiteral(">\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"col-sm-3\"");

WriteLiteral(">\r\n            <div");

// Fixed inline colours for the summary box, so its look does not depend on any stylesheet class.
WriteLiteral(" style=\"background: #f4a460;\"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" style=\"color: #fff; text-align: center; font-size:28px; line-height: 3;\"");

// The word "Unbilled" is literal text, unlike the table headers, so it is not passed through
// Localizer.T.
WriteLiteral("> Unbilled ");

            
            #line 55 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                   // The currency symbol comes from the session, not
                                                                                                   // the model. It is written directly before the
                                                                                                   // amount with no space, e.g. a symbol "$" and total
                                                                                                   // 12.5 give "$12.5".
                                                                                                   Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 55 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                   Write(totalAmount);

            
            #line default
            #line hidden
// Closes the summary box and its row, but leaves the outer container open for the table branch.
WriteLiteral("</p>\r\n            </div>\r\n        </div>\r\n    </div>    \r\n");

            
            #line 58 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
     // With an empty InvoiceDetails list, no table or headers are written at all; only the summary
     // box and the outer div appear. A null list throws here.
     if (Model.InvoiceDetails.Count > 0)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"table-responsive m-t\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table invoice-table\"");

// Opens the header row. The six headers that follow line up with the six cells written for each
// detail row below.
WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th>");

            
            #line 63 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                       // Each header cell writes Localizer.T with Html, the "invoice-details"
                       // group and a fixed key. The result is encoded by Write before it is
                       // output.
                       Write(Localizer.T(Html, "invoice-details", "ItemDetails"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 64 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                       Write(Localizer.T(Html, "invoice-details", "Status"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 65 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                       Write(Localizer.T(Html, "invoice-details", "TotalPrice"));

            
            #line default
            #line hidden
// Discount and tax headers carry text-right so they align with the right-aligned discount and tax
// cells in each row.
WriteLiteral("</th> \r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 66 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                      Write(Localizer.T(Html, "invoice-details", "Discount"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 67 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                      Write(Localizer.T(Html, "invoice-details", "TaxAmount"));

            
            #line default
            #line hidden
WriteLiteral("</th> \r\n                        <th>");

            
            #line 68 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                       Write(Localizer.T(Html, "invoice-details", "NetPrice"));

            
            #line default
            #line hidden
// Ends the header row and opens tbody. The loop below adds one tr per detail, and the literal
// after the loop closes tbody.
WriteLiteral("</th>  `         \r\n                    </tr>\r\n                </thead>\r\n                " +
"<tbody>\r\n");

            
            #line 71 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                     // Rows appear in the list's own order; nothing here sorts, filters or groups
                     // the details.
                     foreach (var detail in Model.InvoiceDetails)
                    {

            
            #line default
            #line hidden
// The first cell holds a bold heading (item name plus a type label) over a small description line.
WriteLiteral("                        <tr>\r\n                            <td>\r\n                 " +
"               <div><strong>");

            
            #line 74 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                        // Item name, encoded by Write, followed by " -" and then
                                        // one of three type labels chosen below.
                                        Write(detail.SourceItemName);

            
            #line default
            #line hidden
WriteLiteral(" -\r\n");

            
            #line 75 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                     // The type label is picked in a fixed order. IsPromotional
                                     // wins first; then an InvoiceItemType containing "Setup" as a
                                     // case-sensitive substring; everything else is labelled as an
                                     // advance payment. Because the promotional branch never reads
                                     // InvoiceItemType, only non-promotional items need a non-null
                                     // type, or Contains throws.
                                     if (detail.IsPromotional)
                                    {

            
            #line default
            #line hidden
            
            #line 76 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // Promotional items get this label even if their
                                   // InvoiceItemType also contains "Setup".
                                   Write(Localizer.T(Html, "invoice-details", "Promotional"));

            
            #line default
            #line hidden
            
            #line 76 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                      
                                    }
                                    else if (detail.InvoiceItemType.Contains("Setup"))
                                    {

            
            #line default
            #line hidden
            
            #line 79 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // Matches any type string with "Setup" anywhere in it, e.g.
                                   // "OneTimeSetup", but not "setup" in lower case.
                                   Write(Localizer.T(Html, "invoice-details", "Setup"));

            
            #line default
            #line hidden
            
            #line 79 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                               
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
            
            #line 82 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // Fallback label for every non-promotional item whose type
                                   // lacks "Setup", whatever its actual type value.
                                   Write(Localizer.T(Html, "invoice-details", "AdvancePayment"));

            
            #line default
            #line hidden
            
            #line 82 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                         
                                    }

            
            #line default
            #line hidden
// Closes the bold heading and opens the small description line under it.
WriteLiteral("                \r\n                                     </strong>\r\n           " +
"                     </div>\r\n                                <small>\r\n");

            
            #line 87 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                     // Repeats the same three-way decision as the heading. Both
                                     // chains must change together, or an item's heading and
                                     // description would disagree.
                                     if (detail.IsPromotional)
                                    {

            
            #line default
            #line hidden
            
            #line 88 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // The promotional description shows a label, a colon, and the
                                   // FromDate–ToDate range, each date formatted by ToHCDateString.
                                   Write(Localizer.T(Html, "invoice-details", "PromotionalPriceFor"));

            
            #line default
            #line hidden
            
            #line 88 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                            
// Non-breaking spaces keep the label, colon and first date on one visual unit when the cell wraps.
WriteLiteral("&nbsp;:&nbsp;");

            
            #line 88 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                            // Both ends of the range are formatted with the same
                                                                                            // extension method, so changing its format changes
                                                                                            // every date on this page.
                                                                                            Write(detail.FromDate.ToHCDateString());

            
            #line default
            #line hidden
WriteLiteral("&nbsp;-&nbsp;");

            
            #line 88 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                    Write(detail.ToDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 88 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                                   }
                                    else if (detail.InvoiceItemType.Contains("Setup"))
                                    {

            
            #line default
            #line hidden
            
            #line 90 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // Setup items get only a label; unlike the other two branches,
                                   // no date range is written for them.
                                   Write(Localizer.T(Html, "invoice-details", "SetupPrice"));

            
            #line default
            #line hidden
            
            #line 90 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                   
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
            
            #line 93 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // The advance-payment description mirrors the promotional one:
                                   // a label, a colon, then the formatted FromDate–ToDate range.
                                   Write(Localizer.T(Html, "invoice-details", "AdvancePaymentFor"));

            
            #line default
            #line hidden
            
            #line 93 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                         
WriteLiteral("&nbsp;:&nbsp;");

            
            #line 93 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                         Write(detail.FromDate.ToHCDateString());

            
            #line default
            #line hidden
WriteLiteral("&nbsp;-&nbsp;");

            
            #line 93 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                 Write(detail.ToDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 93 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                              }

            
            #line default
            #line hidden
// Closes the first cell and opens the status cell.
WriteLiteral("\r\n                                </small>\r\n              " +
"              </td>\r\n                            <td>\r\n");

            
            #line 98 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                 // A null or empty status leaves the status cell empty, and
                                 // ToLowerInvariant is never reached.
                                 if (!string.IsNullOrEmpty(detail.InvoiceItemStatus))
                                {
                                    // The comparison ignores case, so "Due", "DUE" and "due" all
                                    // get the red danger badge.
                                    if (detail.InvoiceItemStatus.ToLowerInvariant() == "due")
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 101 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                  // Passes the status value itself as the key to
                                                                  // Localizer.T, in its original casing rather than
                                                                  // the lower-cased form used for matching.
                                                                  Write(Localizer.T(Html, "billing-invoices", detail.InvoiceItemStatus));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 102 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                    }
                                    else if (detail.InvoiceItemStatus.ToLowerInvariant() == "paid")
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

            
            #line 105 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                   // Any casing of "paid" gets the primary badge, again
                                                                   // passing the raw status value to Localizer.T.
                                                                   Write(Localizer.T(Html, "billing-invoices", detail.InvoiceItemStatus));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 106 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
            
            #line 108 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                   // Any other status is written raw and encoded, with no badge
                                   // and no Localizer.T call.
                                   Write(detail.InvoiceItemStatus);

            
            #line default
            #line hidden
            
            #line 108 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                              
                                    }
                                }

            
            #line default
            #line hidden
// Closes the status cell and opens the price cell.
WriteLiteral("                            </td>\r\n\r\n                            <td>");

            
            #line 112 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                           // The price cell reads "quantity x symbol unit price = symbol
                           // subtotal", e.g. 2 x $5 = $10. SubAmount is written as stored, not
                           // recomputed from Quantity and UnitPrice.
                           Write(detail.Quantity);

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" style=\"font-size: 13px\"");

WriteLiteral(">x</span> ");

            
            #line 112 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                            Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 112 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                    Write(detail.UnitPrice);

            
            #line default
            #line hidden
// Written as raw literal markup, so this span is output unencoded, unlike the values around it.
WriteLiteral(" <span style =\"font-size: 20px\">=</span> ");

            
            #line 112 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                                                     Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 112 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                                                                                                                                                             Write(detail.SubAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 113 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                      // Discount is shown with a " %" suffix and no
                                                      // currency symbol, so the value is displayed as a
                                                      // percentage.
                                                      Write(detail.Discount);

            
            #line default
            #line hidden
WriteLiteral(" %</td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 114 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                      Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 114 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                                            // Tax is shown as a currency amount, unlike the
                                                                                            // discount beside it.
                                                                                            Write(detail.TaxAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            <td>");

            
            #line 115 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 115 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                                                                     // The last column shows Amount under the "NetPrice"
                                                                     // header. Like SubAmount, it is displayed as stored
                                                                     // rather than derived here.
                                                                     Write(detail.Amount);

            
            #line default
            #line hidden
// Closes the row. Each pass of the loop writes exactly one complete tr.
WriteLiteral("</td>\r\n                        </tr>\r\n");

            
            #line 117 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
                    }

            
            #line default
            #line hidden
// Closes tbody, table and the responsive wrapper; these are written only inside the non-empty
// branch that opened them.
WriteLiteral("             \r\n                </tbody>\r\n            </table>\r\n        </div>\r\n");

WriteLiteral("        <!-- /table-responsive -->\r\n");

            
            #line 122 "..\..\Views\Invoice\MyUnbilledInvoiceItems.cshtml"
    }

            
            #line default
            #line hidden
// Closes the outer container opened at the start of Execute. It is written on both paths, whether
// or not the table was rendered.
WriteLiteral("</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
