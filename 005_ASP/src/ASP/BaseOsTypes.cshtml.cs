namespace ASP
{
    #line hidden
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using BRARENEX.Web;
    
    #line 1 "Views\Resources\BaseOsTypes.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 2 "Views\Resources\BaseOsTypes.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "Views\Resources\BaseOsTypes.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 1 "Views\Resources\BaseOsTypes.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Razor", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Resources/BaseOsTypes.cshtml")]
    public class _Page_Views_Resources_BaseOsTypes_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {
public _Page_Views_Resources_BaseOsTypes_cshtml()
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
            
            #line 6 "Views\Resources\BaseOsTypes.cshtml"
  
    Model.Title = Localizer.T(Html, "baseos-types",  "TH-TypesListing");
    Model.BredCrums = new List<string> { Localizer.T(Html, "baseos-types", "Quick-Link1-VirTypes"), Localizer.T(Html, "baseos-types", "Quick-Link1-Types") };
    Model.Buttons = null;

    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"BaseosTypesGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 24 "Views\Resources\BaseOsTypes.cshtml"
Html.RenderAction("ListBaseOsTypes", "Resources");

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    BaseOsManager.BindTypesGrid($(\"#BaseosTypesGridCon" +
"tainer\"));\r\n</script>");

        }
    }
}
#pragma warning restore 1591
