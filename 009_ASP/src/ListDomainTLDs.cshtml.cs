/*
 * Renders the domain TLD list by picking one of three shared grid partials and passing it a grid
 * description built from the model. A "refreshRow" query value makes the view render only the
 * first record as a single row. Otherwise the first page renders the whole grid and later pages
 * render only rows. The grid description carries columns with localized headers, paging and sort
 * state, the postback URL, and edit and delete buttons.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using BRARENEX.Web.Common;

    public class _Page_Views_DomainTLD_ListDomainTLDs_cshtml : System.Web.Mvc.WebViewPage<
BRARENEX.Web.Models.DomainTLDs.DomainTLDsModel
>
    {
        public _Page_Views_DomainTLD_ListDomainTLDs_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {

            // A missing value converts to false, while text other than true or false throws a
            // FormatException.
            bool refreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);

            string viewNameToBind = "";

            if (refreshRow)  // Refresh only one row (grid row)
            {
                // Only the first record is put in ViewBag for the row refresh; any further records
                // in the list are not.
                ViewBag.OneRow = Model.DomainTLDs.FirstOrDefault();
                viewNameToBind = "GridColumns";
            }
            else
            {
                // For example, CurrentPage 3 binds "GridRows", while CurrentPage 1 or 0 binds
                // "Grid".
                viewNameToBind = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }
    
WriteLiteral("\r\n\r\n");


  
// TLDId is the primary column and has no display name, and the three price columns are
// right-aligned.
Write(Html.Partial(viewNameToBind, new BRARENEX.Web.Models.Shared.GridModel {
        Columns = new List<BRARENEX.Web.Models.Shared.GridColumns>()
        {
            new BRARENEX.Web.Models.Shared.GridColumns() { IsPrimary = true, ColName = "TLDId", DataCols = "TLDId" },
            new BRARENEX.Web.Models.Shared.GridColumns() { DisplayName = Localizer.T(Html, "domain-tlds", "TopLevelDomain"), ColName = "TLDName" },
            new BRARENEX.Web.Models.Shared.GridColumns() { DisplayName = Localizer.T(Html, "domain-tlds", "DomainRegistrar"), ColName = "DomainRegistrar" },
            new BRARENEX.Web.Models.Shared.GridColumns() { DisplayName = Localizer.T(Html, "domain-tlds", "RegistrationPrice"), ColName = "Price", ColClass=BRARENEX.Web.Common.Enums.TextAlign.Right  },
            new BRARENEX.Web.Models.Shared.GridColumns() { DisplayName = Localizer.T(Html, "domain-tlds", "RenewalPrice"), ColName = "RenewalPrice" , ColClass=BRARENEX.Web.Common.Enums.TextAlign.Right },
            new BRARENEX.Web.Models.Shared.GridColumns() { DisplayName = Localizer.T(Html, "domain-tlds", "TransferPrice"), ColName = "TransferPrice" , ColClass=BRARENEX.Web.Common.Enums.TextAlign.Right }
        },
        Data = new List<object>(Model.DomainTLDs),
        PostbackUrl = Url.Action("ListDomainTLDs", "DomainTLD"),
        NoRecordMessage = Localizer.T(Html, "domain-tlds", "NoRecordFound"),
        Pages = new BRARENEX.Web.Models.Shared.GridPages() { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize },
        CurSortField = Model.SortBy,
        CurSortOrder = Model.SortOrder,
        Buttons =  new List<BRARENEX.Web.Models.Shared.ButtonModel>()
        {
            new BRARENEX.Web.Models.Shared.ButtonModel() { Name = "btnEdit", DisplayText = Localizer.T(Html, "domain-tlds", "Edit"), Onclick = "DomainTLD.EditTLD(this);", Image="" },
            new BRARENEX.Web.Models.Shared.ButtonModel() { Name = "btnDelete", DisplayText =  Localizer.T(Html, "domain-tlds", "Delete"), Onclick = "DomainTLD.DeleteTLD(this);", Image="" }
        }       
    }));

WriteLiteral("\r\n");


        }
    }
}
