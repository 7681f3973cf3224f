/*
 * Renders the invoice list as a grid by choosing a shared partial view and passing it the columns,
 * the current page of invoices, paging, sorting and a details button. When the query string asks
 * for a row refresh, the first invoice goes into ViewBag and only the column partial is rendered.
 * Otherwise page 1 gets the full grid and later pages get rows only. Group, report and filter
 * values from ViewBag feed both the button's script call and the postback URL.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models.Invoice;
    using BRARENEX.Web.Models.Shared;

    public class _Page_Views_Invoice_InvoicesList_cshtml : WebViewPage<InvoicesListModel>
    {
        public override void Execute()
        {
            // A missing key gives null, which converts to false; any value other than "true" or
            // "false" throws FormatException.
            bool refreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);

            // The defaults keep the generated script call valid when ViewBag lacks these values:
            // the ids become 0 and the texts become empty.
            dynamic gridId = ViewBag.GroupId ?? 0;
            dynamic reportid = ViewBag.ReportId ?? 0;
            dynamic groupName = ViewBag.GroupName ?? "";
            dynamic reporturl = ViewBag.ReportFilterUrl ?? "";
            string partialstr = "";
            if (refreshRow )
            {
                // FirstOrDefault yields null when Invoices is empty.
                ViewBag.OneRow = Model.Invoices.FirstOrDefault();
                partialstr = "GridColumns";
            }
            else
            {

                // For example, CurrentPage 2 renders "GridRows" to add rows to an existing grid,
                // while 1 or less renders the whole "Grid".
                partialstr = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }
            List<ButtonModel> buttons = new List<ButtonModel>();
            // The ids are inserted bare, but the name and URL are JavaScript-encoded inside single
            // quotes so quotes in them cannot end the string early.
            buttons.Add(new ButtonModel()
            {
                Name = "btnInvoiceDetails",
                DisplayText = Localizer.T(Html,"billing-invoices","Details"),
                Onclick = "Invoice.InvoiceDetails(this," + gridId + "," + reportid + "," + "'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(groupName)) + "','" + HttpUtility.JavaScriptStringEncode(Convert.ToString(reporturl)) + "');",
            });

            WriteLiteral("\r\n\r\n");

            Write(Html.Partial(partialstr, new GridModel() {
                Columns = new List<GridColumns>()
                {
                    new GridColumns(){IsPrimary=true,ColName="InvoiceId",DataCols  ="InvoiceId,InvoiceUserId"},
                    new GridColumns(){DisplayName=Localizer.T(Html,"billing-invoices","InvoiceId"),ColName="InvoiceIdString"},
                    new GridColumns(){DisplayName=Localizer.T(Html, "billing-invoices","InvoiceTo"),ColName="UserName" },
                    new GridColumns(){DisplayName=Localizer.T(Html, "billing-invoices","IssueDate"),ColName="DateAdded" },
                    new GridColumns(){DisplayName=Localizer.T(Html,"billing-invoices", "Status"),ColName="InvoiceStatus",ColumnType=ColumnTypes.Workflow},
                    new GridColumns(){DisplayName=Localizer.T(Html,"billing-invoices", "InvoiceAmount"),ColName="NetTotalAmountUserCurrency",ColClass=BRARENEX.Web.Common.Enums.TextAlign.Right},
                },
                Data = new List<object>(Model.Invoices),

                PostbackUrl = Url.Action("InvoicesList", "Invoice", new { gridId, reportid, groupName }),
                NoRecordMessage = Localizer.T(Html, "billing-invoices", "NoRecordFound"),

                Pages = new GridPages
                {
                    TotalRecords = Model.TotalRecords,
                    CurPage = Model.CurrentPage,
                    PageSize = Model.PageSize,
                },
                Buttons = buttons,

                CurSortField = Model.SortBy,
                CurSortOrder = Model.SortOrder,


            }));

            WriteLiteral("\r\n\r\n");
        }
    }
}
