/*
 * Renders the current user's invoices through a shared grid partial. The partial is chosen from
 * the request: when the refreshRow query flag is set, only the first invoice's columns are
 * rendered; any page after the first renders rows only; otherwise the full grid is rendered.
 * Group, report, name, filter and vendor-dashboard values come from ViewBag with defaults. They
 * feed both the Details button's client-side call and the grid's postback URL, alongside the
 * model's paging and sort state.
 */
namespace ASP
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Web;
    using global::System.Web.Helpers;
    using global::System.Web.Mvc;
    using global::System.Web.Mvc.Ajax;
    using global::System.Web.Mvc.Html;
    using global::System.Web.UI;
    using global::System.Web.WebPages;
    using global::BRARENEX.Web;
    using global::BRARENEX.Web.Common.Enums;
    using global::BRARENEX.Web.Common;
    using global::BRARENEX.Web.Models.Shared;
    using global::BRARENEX.Web.Models.ErrorLog;
    using global::BRARENEX.Web.Models.Invoice;
    
    #line 1 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    using BRARENEX.Web.Common
    
    #line default
    #line hidden
    ;
    
    #line 2 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    using BRARENEX.Web.Common.Enums
    
    #line default
    #line hidden
    ;
    
    #line 3 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    using BRARENEX.Web.Models.ErrorLog
    
    #line default
    #line hidden
    ;
    
    #line 6 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    using BRARENEX.Web.Models.Invoice
    
    #line default
    #line hidden
    ;
    
    #line 7 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    using BRARENEX.Web.Models.Shared
    
    #line default
    #line hidden
    ;
    
    #line 9 "..\..\Views\Invoice\MyInvoicesList.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// Page bound to ~/Views/Invoice/MyInvoicesList.cshtml with an InvoicesListModel model; all of
    /// its output is written by Execute.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Invoice/MyInvoicesList.cshtml")]
    public class _Page_Views_Invoice_MyInvoicesList_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Invoice.InvoicesListModel>
    {
        public _Page_Views_Invoice_MyInvoicesList_cshtml()
        {
        }
        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not a
        /// global_asax.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            
            #line 12 "..\..\Views\Invoice\MyInvoicesList.cshtml"
   
    string path; 
    // Convert.ToBoolean returns false for a missing key (null), and throws FormatException for
    // text other than "true" or "false" in any letter case.
    var refreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);
    // ViewBag is dynamic, so each ?? supplies the default only when the entry is absent or null.
    var groupId = ViewBag.GroupId ?? 0;
    var reportId = ViewBag.ReportId??0;
    var groupName = ViewBag.GroupName ?? "" ;
    var urlFilter = ViewBag.ReportFilterUrl ?? "" ;
    var vdFlag = ViewBag.VendorDashboardFlag ?? false;
    var throughReportFlag = ViewBag.ThroughReportFlag;

    if (refreshRow)
    {
        // Sets OneRow to null when Invoices is empty.
        ViewBag.OneRow = Model.Invoices.FirstOrDefault();
        path = "GridColumns";
    }
    else
    {
        // For example, CurrentPage 1 selects "Grid" and CurrentPage 3 selects "GridRows".
        path = Model.CurrentPage > 1 ? "GridRows" : "Grid";
    }

    List<ButtonModel> buttons = new List<ButtonModel>();
    // groupId and reportId are inserted bare as numbers, while the other values are
    // JavaScript-escaped inside single quotes. For example, groupId 5, reportId 0 and groupName
    // A'B give Invoice.MyInvoiceDetails(this,5,0,'A\'B','False','','true'); for a missing flag.
    buttons.Add(new ButtonModel()
    {
        Name = "btnInvoiceDetails",
        DisplayText = Localizer.T(Html, "billing-invoices", "Details"),
        Onclick = "Invoice.MyInvoiceDetails(this," + groupId + "," + reportId + ",'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(groupName)) + "','" + HttpUtility.JavaScriptStringEncode(Convert.ToString(vdFlag)) + "','" + HttpUtility.JavaScriptStringEncode(Convert.ToString(urlFilter)) + "','true');"
    }); 
    
    
    
    #line default
    #line hidden
            WriteLiteral("\r\n\r\n");
            
            #line 41 "..\..\Views\Invoice\MyInvoicesList.cshtml"
// The primary InvoiceId column has no display name and carries InvoiceId and UserId as data
// values. The Status column is rendered raw. Data copies Model.Invoices, so a null list throws
// ArgumentNullException. PostbackUrl repeats the group, report, name and vendor-dashboard values,
// but not the report filter.
Write(Html.Partial(path, new GridModel()
{
    Columns = new List<GridColumns>()
        {
            new GridColumns() { IsPrimary = true, ColName= "InvoiceId", DataCols = "InvoiceId,UserId" },
            new GridColumns() { DisplayName = Localizer.T(Html, "billing-invoices", "InvoiceId"), ColName = "InvoiceIdString" },
            new GridColumns() { DisplayName = Localizer.T(Html, "billing-invoices", "IssueDate"), ColName = "DateAdded" },
            new GridColumns() { DisplayName = Localizer.T(Html, "billing-invoices", "Status"), ColName = "InvoiceStatus", ColumnType = ColumnTypes.Raw },
            new GridColumns() { DisplayName = Localizer.T(Html, "billing-invoices", "Amount"), ColName = "NetTotalAmountOwnerCurrency", ColClass = TextAlign.Right }
        },
    Data = new List<object>(Model.Invoices),
    PostbackUrl = Url.Action("MyInvoicesList", "Invoice", new { groupId, reportId, groupName, vdFlag }),
    NoRecordMessage = Localizer.T(Html, "billing-invoices", "NoRecordFound"),
    Pages = new GridPages()
    {
        TotalRecords = Model.TotalRecords,
        CurPage = Model.CurrentPage,
        PageSize = Model.PageSize
    },
    Buttons = buttons,
    CurSortField = Model.SortBy,
    CurSortOrder = Model.SortOrder
}));

            
            #line default
            #line hidden
            WriteLiteral("\r\n\r\n");
            
        }
    }
}
#pragma warning restore 1591
