namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.Common;
    
    #line 1 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    
    #line 3 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
    using BRARENEX.Web.Models.Invoice;
    
    #line default
    #line hidden
    
    
    #line 4 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    
    #line 5 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Razor", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Invoice/InvoiceDetails.cshtml")]
    public class _Page_Views_Invoice_InvoiceDetails_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Invoice.InvoiceModel> {
        public _Page_Views_Invoice_InvoiceDetails_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {
            
            #line 6 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
  
    Model.Title = Html.T("invoice-details", "InvoiceDetails") + " of '" + Model.InvoiceId + "'";
    string jsxBC = "InvoiceGetInvoiceDetails";
    Model.BredCrums = BillingBCManager.GetBC(jsxBC); 

#line default
#line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-9\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"text-navy\"");

WriteLiteral(">");

            
            #line 15 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                 Write(Model.InvoiceNumber);

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <address>\r\n                <p>\r\n                    <span><strong>Invoice Date: </strong> &nbsp; ");

            
            #line 18 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                          Write(Model.DateAdded.ToHCDateString());

            
            #line default
            #line hidden
WriteLiteral("</span><br />\r\n");

            
            #line 19 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                     if (Model.PaidDate.HasValue && Model.InvoiceStatus == "paid")
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <span><strong>Paid Date: </strong> &nbsp; ");

            
            #line 21 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                      Write(Model.PaidDate.ToHCDateString());

            
            #line default
            #line hidden
WriteLiteral("</span>");

WriteLiteral("<br />\r\n");

            
            #line 22 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                </p>\r\n            </address>\r\n\r\n            <div");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                    <address>\r\n                        <strong>Invoiced To:</strong" +
"><br>\r\n");

WriteLiteral("                        ");

            
            #line 31 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payer.FullName);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

WriteLiteral("                        ");

            
            #line 33 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payer.StreetAddress);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

WriteLiteral("                        ");

            
            #line 35 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payer.City);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

WriteLiteral("                        ");

            
            #line 37 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payer.CountryName);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

            
            #line 39 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                         if (Model.Payer.PhoneNo != null && Model.Payer.PhoneNo != "")
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <abbr");

WriteAttribute("title", Tuple.Create(" title=\"", 1385), Tuple.Create("\"", 1428)
            
            #line 41 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
, Tuple.Create(Tuple.Create("", 1393), Tuple.Create<System.Object, System.Int32>(Html.T("invoice-details", "Phone")
            
            #line default
            #line hidden
, 1393), false)
);

WriteLiteral(">P:</abbr> ");

            
            #line 41 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                    Write(Model.Payer.PhoneNo);

            
            #line default
            #line hidden
            
            #line 42 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </address>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"col-sm-4\"");

WriteLiteral(">\r\n                    <address>\r\n                        <strong>Pay To:</strong><br" +
">\r\n");

WriteLiteral("                        ");

            
            #line 51 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payee.FullName);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

WriteLiteral("                        ");

            
            #line 53 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payee.StreetAddress);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

WriteLiteral("                        ");

            
            #line 55 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                   Write(Model.Payee.CountryName);

            
            #line default
            #line hidden
WriteLiteral("<br>\r\n");

            
            #line 57 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                         if (Model.Payee.PhoneNo != null && Model.Payee.PhoneNo != "")
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <abbr");

WriteAttribute("title", Tuple.Create(" title=\"", 1981), Tuple.Create("\"", 2024)
            
            #line 59 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
, Tuple.Create(Tuple.Create("", 1989), Tuple.Create<System.Object, System.Int32>(Html.T("invoice-details", "Phone")
            
            #line default
            #line hidden
, 1989), false)
);

WriteLiteral(">P:</abbr> ");

            
            #line 59 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                    Write(Model.Payee.PhoneNo);

            
            #line default
            #line hidden
            
            #line 60 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </address>\r\n                </div>\r\n\r\n\r\n            </div>\r\n\r\n        </di" +
"v>\r\n        <div");

WriteLiteral(" class=\"col-sm-3\"");

WriteLiteral(">\r\n");

            
            #line 70 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
            
            
            #line default
            #line hidden
            
            #line 71 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
             string jstrStatus = "due";
            if (Model.InvoiceStatus == "paid")
            {
                jstrStatus = "paid";
            }
            else if (Model.InvoiceStatus == "partiallypaid")
            {
                jstrStatus = "partiallypaid";
            
            
            #line default
            #line hidden
            
            #line 77 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
             
            }
            

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteAttribute("class", Tuple.Create(" class=\"", 2584), Tuple.Create("\"", 2601)
            
            #line 79 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
, Tuple.Create(Tuple.Create("", 2592), Tuple.Create<System.Object, System.Int32>(jstrStatus
            
            #line default
            #line hidden
, 2592), false)
);

WriteLiteral(">\r\n                <p");

WriteLiteral(" style=\"color: #fff; text-align: center; font-size:32px; line-height: 3;\"");

WriteLiteral("> ");

            
            #line 80 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                     Write(Html.T("invoice-details", Model.InvoiceStatus));

            
            #line default
            #line hidden
WriteLiteral(" </p>\r\n            </div>\r\n        </div>\r\n\r\n    </div>    \r\n    \r\n");

            
            #line 86 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
     if (Model.InvoiceDetails.Count > 0)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"table-responsive m-t\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table invoice-table\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th>");

            
            #line 91 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "ItemDetails"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");

            
            #line 92 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    if (Model.InvoiceStatus != "paid")
                    {

            
            #line default
            #line hidden
WriteLiteral("                            <th>");

            
            #line 94 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                           Write(Html.T("invoice-details", "Status"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n");

            
            #line 95 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                        <th>");

            
            #line 96 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "TotalPrice"));

            
            #line default
            #line hidden
WriteLiteral("</th> \r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 97 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                          Write(Html.T("invoice-details", "Discount"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 98 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "TaxAmount"));

            
            #line default
            #line hidden
WriteLiteral("</th> \r\n                        <th>");

            
            #line 99 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "NetPrice"));

            
            #line default
            #line hidden
WriteLiteral("</th>  `         \r\n                    </tr>\r\n                </thead>\r\n               " +
" <tbody>\r\n");

            
            #line 103 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 103 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                     foreach (InvoiceDetailModel detail in Model.InvoiceDetails)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <tr>\r\n                            \r\n                         " +
"   <td>\r\n                                <div><strong>");

            
            #line 107 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                        Write(detail.SourceItemName);

            
            #line default
            #line hidden
WriteLiteral(" -\r\n");

            
            #line 108 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                     if (detail.IsPromotional)
                                    {

            
            #line default
            #line hidden
            
            #line 110 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "Promotional"));

            
            #line default
            #line hidden
            
            #line 111 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }
                                    else if(detail.InvoiceItemType.Contains("Setup"))
                                    {

            
            #line default
            #line hidden
            
            #line 114 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "Setup"));

            
            #line default
            #line hidden
            
            #line 115 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }
                                    else
                                    {
                                        
            
            #line default
            #line hidden
            
            #line 118 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "RecurringCharges"));

            
            #line default
            #line hidden
            
            #line 119 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                \r\n                                     </strong>\r\n               " +
"                 </div>\r\n                                <small>\r\n");

            
            #line 123 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                      
            
            #line default
            #line hidden
            
            #line 123 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                       if (detail.IsPromotional)
                                    {

            
            #line default
            #line hidden
            
            #line 125 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "PromotionalPriceFor"));

            
            #line default
            #line hidden
            
            #line 125 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                              Write(Html.Raw("&nbsp;:&nbsp;"));

            
            #line default
            #line hidden
            
            #line 125 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                        Write(detail.FromDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 125 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                                                  Write(Html.Raw("&nbsp;-&nbsp;"));

            
            #line default
            #line hidden
            
            #line 125 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                                                                                    Write(detail.ToDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 126 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }
                                    else if (detail.InvoiceItemType.Contains("Setup"))
                                    {

            
            #line default
            #line hidden
            
            #line 128 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "SetupPrice"));

            
            #line default
            #line hidden
            
            #line 129 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }
                                    else
                                    {
                                        
            
            #line default
            #line hidden
            
            #line 132 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                   Write(Html.T("invoice-details", "RecurringChargesFor"));

            
            #line default
            #line hidden
            
            #line 132 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                          Write(Html.Raw("&nbsp;:&nbsp;"));

            
            #line default
            #line hidden
            
            #line 132 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                            Write(detail.FromDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 132 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                                               Write(Html.Raw("&nbsp;-&nbsp;"));

            
            #line default
            #line hidden
            
            #line 132 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                                                                                      Write(detail.ToDate.ToHCDateString());

            
            #line default
            #line hidden
            
            #line 133 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </small>\r\n                            </td>\r\n");

            
            #line 136 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    
            
            #line default
            #line hidden
            
            #line 136 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                     if (detail.InvoiceItemStatus != "paid")
                    {

            
            #line default
            #line hidden
WriteLiteral("                                <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral("><span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 138 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                       Write(Html.T("billing-invoices",detail.InvoiceItemStatus));

            
            #line default
            #line hidden
WriteLiteral("</span></td>\r\n");

            
            #line 139 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                            <td>");

            
            #line 140 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                           Write(detail.Quantity);

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" style=\"font-size: 13px\"");

WriteLiteral(">x</span> ");

            
            #line 140 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                 Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 140 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                     Write(detail.UnitPrice);

            
            #line default
            #line hidden
WriteLiteral(" <span style =\"font-size: 15px\">=</span> ");

            
            #line 140 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                               Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 140 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                                                                                                                       Write(detail.SubAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 141 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                          Write(detail.Discount);

            
            #line default
            #line hidden
WriteLiteral(" %</td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 142 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                          Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 142 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                                      Write(detail.TaxAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            <td>");

            
            #line 143 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                           Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 143 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                                     Write(detail.Amount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                        </tr>\r\n");

            
            #line 145 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("             \r\n                </tbody>\r\n            </table>\r\n        </div>\r\n");

WriteLiteral("        <!-- /table-responsive -->\r\n");

            
            #line 150 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    <table");

WriteLiteral(" class=\"table invoice-total\"");

WriteLiteral(">\r\n        <tbody>\r\n            <tr>\r\n                <td><strong>");

            
            #line 153 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "SubAmount"));

            
            #line default
            #line hidden
WriteLiteral(" &nbsp;:</strong></td>\r\n                <td>");

            
            #line 154 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
               Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 154 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                       Write(Model.NetTotalAmount - Model.TaxAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            </tr>\r\n            ");

WriteLiteral("\r\n            <tr>\r\n                <td><strong>");

            
            #line 158 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "TotalTaxAmount"));

            
            #line default
            #line hidden
WriteLiteral(" &nbsp;:</strong></td>\r\n                <td>");

            
            #line 159 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
               Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 159 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                       Write(Model.TaxAmount.ToHCDecimalFormat());

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            </tr>\r\n            <tr>\r\n                <td><strong>");

            
            #line 162 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                       Write(Html.T("invoice-details", "TotalInvoiceAmount"));

            
            #line default
            #line hidden
WriteLiteral(" &nbsp; :</strong></td>\r\n                <td>");

            
            #line 163 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
               Write(Model.CurrencySymbol);

            
            #line default
            #line hidden
            
            #line 163 "..\..\Areas\Invoice\Views\Invoice\InvoiceDetails.cshtml"
                                       Write(Model.NetTotalAmount);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            </tr>\r\n            \r\n        </tbody>\r\n    </table>\r\n    \r\n   " +
" ");

WriteLiteral("\r\n    ");

WriteLiteral("\r\n\r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
