#pragma warning disable 1591
namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.WebPages;
    using BRARENEX.Web.Models.Shared;
    
    #line 2 "../../Views/Invoice/UnbilledUsersIndex.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    using BRARENEX.Web.Models;
    
    
    using System.Web.Configuration;
    
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Mvc", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Invoice/UnbilledUsersIndex.cshtml")]
    public class _Page_Views_Invoice_UnbilledUsersIndex_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {
public _Page_Views_Invoice_UnbilledUsersIndex_cshtml()
{
}
protected global_asax ApplicationInstance
{
	get
	{
		return (global_asax)Context.ApplicationInstance;
	}
}
public override void Execute()
{

#line 3 "../../Views/Invoice/UnbilledUsersIndex.cshtml"
 
 var ReportDisplayName = ViewBag.ReportDisplayName ?? ""; 
 var reportName = ViewBag.GroupName ?? ""; 
 var reportId = ViewBag.GroupId ?? 0; 
 var ReportID = ViewBag.ReportId ?? 0; 
 var fromurl = ViewBag.ReportFilterUrl ?? ""; 

#line default
#line hidden

#line 11 "../../Views/Invoice/UnbilledUsersIndex.cshtml"
  
      Model.Title = !string.IsNullOrEmpty(ReportDisplayName) ? ReportDisplayName : Localizer.T(Html, "invoice-details", "UnbilledUsers");
       Model.BredCrums = BillingBCManager.GetBC("InvoiceInvoicesListIndex", true);
       Model.Buttons = null;

#line default
#line hidden

	WriteLiteral("\r\n<div");

	WriteLiteral(" id=\"BillingReportGridContainer\"");

	WriteLiteral(" class=\"GridContainer\"");

	WriteLiteral(">\r\n");

#line 19 "../../Views/Invoice/UnbilledUsersIndex.cshtml"
    Html.RenderAction("UnbilledUsersList", "Invoice", new { GroupId = reportId, GroupName = reportName, ReportId = ReportID, ReportFilterUrl = fromurl });

#line default
#line hidden

	WriteLiteral("\r\n</div>\r\n<script>\r\n   User.BindUserGrid($(\"#BillingReportGridContainer\"));\r\n</script>\r\n\r\n");

}
    }
}
#pragma warning restore 1591
