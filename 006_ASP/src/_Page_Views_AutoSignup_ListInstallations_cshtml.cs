namespace ASP {
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.ActiveDirectory;
    using BRARENEX.Web.Models.AutoSignup;
    using BRARENEX.Web.Models.Common;
    using BRARENEX.Web.Models.Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Microsoft.CSharp.RuntimeBinder;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages", "2.0.0.0")]
    public class _Page_Views_AutoSignup_ListInstallations_cshtml : System.Web.Mvc.WebViewPage<AutoSignupInstallationsModel> {
        public _Page_Views_AutoSignup_ListInstallations_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get { return ((global_asax)(this.Context.ApplicationInstance)); }
        }
        public override void Execute() {

            
            #line 4 "..\..\AutoSignup\ListInstallations.cshtml"
     bool refreshRow = Convert.ToBoolean(@Request.QueryString["refreshRow"]);
    string partial = "";
    if (refreshRow)
    {
        ViewBag.OneRow = Model.Installations.FirstOrDefault();
        partial = "GridColumns";
    }
    else
    {
        partial = Model.CurrentPage > 1 ? "GridRows" : "Grid";
    }
    List<ButtonModel> buttons = new List<ButtonModel>();
    buttons.Add(new ButtonModel { Name = "btnBrowse", DisplayText = Localizer.T(Html, "auto-signup", "Browse"), Onclick = "AutoSignup.Browse(this,0);", ShowIf = "Obj.WebsiteId  > 0" });
    buttons.Add(new ButtonModel { Name = "btnLaunch", DisplayText = Localizer.T(Html, "auto-signup", "Launch"), Onclick = "AutoSignup.Browse(this, 1);", ShowIf = "Obj.WebsiteId  > 0" });
    buttons.Add(new ButtonModel { Name = "btnUpdate", DisplayText = Localizer.T(Html, "auto-signup", "Update"), Onclick = "AutoSignup.UpdateSignup(this);", ShowIf = "(Obj.InstalledVersion  != Obj.AvaiableVersion) && Obj.WebsiteId  > 0" });
    buttons.Add(new ButtonModel { Name = "btnUninstall", DisplayText = Localizer.T(Html, "auto-signup", "Uninstall"), Onclick = "AutoSignup.Uninstall(this);" });


      
#line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");


            
            #line 27 "..\..\AutoSignup\ListInstallations.cshtml"
Write(Html.Partial(partial, new GridModel
{

    Columns = new List<GridColumns>(){new GridColumns {IsPrimary = true, ColName = "AutoSignupId", DataCols = "AutoSignupId"},
     new GridColumns {DisplayName = Localizer.T(Html, "auto-signup", "Guid"), ColName = "Guid"},
     new GridColumns {DisplayName = Localizer.T(Html, "auto-signup", "Signup"), ColName = "WebsiteName"},
     new GridColumns {DisplayName = Localizer.T(Html, "auto-signup", "OwnerName"), ColName = "OwnerName"  },
     new GridColumns {DisplayName =Localizer.T(Html, "auto-signup", "DatabaseName"), ColName ="DatabaseName" },
     new GridColumns {DisplayName = Localizer.T(Html, "auto-signup", "Version"), ColName = "InstalledVersionStr", ColClass =ScreenResolution.Small},
     new GridColumns {DisplayName =Localizer.T(Html, "auto-signup", "AvailableVersion"), ColName ="AvaiableVersionStr",  ColClass =ScreenResolution.Small}},
    Data = new List<dynamic>(Model.Installations),
    PostbackUrl = Url.Action("ListInstallations", "AutoSignup"),
    NoRecordMessage = Localizer.T(Html, "auto-signup", "NoRecordFound"),
    Pages = new GridPages { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize },
    Buttons = buttons,
    CurSortField = Model.SortBy,
    CurSortOrder = Model.SortOrder
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


        }
    }
}
#pragma warning restore 1591
