/*
 * Renders the gateway management page for either the HTML-based or the non-HTML-based gateway set,
 * chosen by the IsHTML value in ViewBag. Execute first fills the TemplateModel's title and
 * breadcrumbs. It then defines a ListButtons section with an add button, but only when IsAllowed
 * is true. Finally it writes a container holding the output of the ListGateways child action,
 * followed by an inline script that binds the grid inside that container.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.IO;
    using System.Security.Principal;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    
    #line 1 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web.Common

    
    #line default
    #line hidden
    ;
    
    #line 2 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web.Models.Gateway

    
    #line default
    #line hidden
    ;
    
    #line 3 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web.Controllers

    
    #line default
    #line hidden
    ;
    
    #line 4 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web.Models.Shared

    
    #line default
    #line hidden
    ;
    
    #line 5 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"

    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web.Models.Common

    
    #line default
    #line hidden
    ;
    
    #line 7 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"

    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"

    
    #line default
    #line hidden
    
    #line 9 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"

    
    #line default
    #line hidden
    
    #line 10 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using System.Web.UI.WebControls

    
    #line default
    #line hidden
    ;
    
    #line 11 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using System.Net.Mail

    
    #line default
    #line hidden
    ;
    
    #line 12 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using System.Globalization

    
    #line default
    #line hidden
    ;
    
    #line 13 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
    using BRARENEX.Web

    
    #line default
    #line hidden
    ;
    
    #line 14 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"

    
    #line default
    #line hidden
    
    /// <summary>
    /// Strongly typed page over TemplateModel; all output is produced by Execute, which writes
    /// markup in document order.
    /// </summary>
    public class _Page_Views_Gateway_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {




        public _Page_Views_Gateway_Index_cshtml()
        {
        }
        /// <summary>
        /// Casts the running HttpApplication to global_asax, so reading this property throws
        /// InvalidCastException if the application object is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {

            
            #line 24 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
  
    // Both values come from ViewBag as dynamic and are later used as conditions, so they must be
    // set to booleans before rendering; a missing entry is null and fails the runtime conversion
    // to bool.
    var isAllowed = ViewBag.IsAllowed;
    var isHTML = ViewBag.IsHTML;
    // The title key depends on isHTML: true selects the "html" variant and false the "nonhtml"
    // variant, and the same choice is made for the third breadcrumb.
    Model.Title = isHTML ? Localizer.T(Html, "list-gateway", "TH-ManageGatewayhtml") : Localizer.T(Html, "list-gateway", "TH-ManageGatewaynonhtml");  
    // The second breadcrumb is an HTML anchor string built from Url.Action, pointing at the
    // BillingConfig Index action.
    Model.BredCrums = new List<string>()
    {
        Localizer.T(Html, "integrated-gateways","ManageBillings"),
        "<a href=\"" + Url.Action("Index", "BillingConfig") + "\" class=\"right-pan font\">" + Localizer.T(Html, "list-gateway", "ConfigureBilling") + "</a>",
        isHTML ? Localizer.T(Html, "integrated-gateways", "Quick-Link1-ManageBillinghtml") : Localizer.T(Html, "integrated-gateways", "Quick-Link1-ManageBillingnonhtml")
    };

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 46 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
         // When isAllowed is false, the ListButtons section is never defined, so this page
         // contributes no add button.
         if (isAllowed)
        {

            
            #line default
            #line hidden
DefineSection("ListButtons", () => {

WriteLiteral("\r\n    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

// Builds onclick as "Gateway.AddGateway(this," plus isHTML plus ");"; the isHTML part is marked
// non-literal, so it is written encoded.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1402), Tuple.Create("\"", 1446)
, Tuple.Create(Tuple.Create("", 1412), Tuple.Create("Gateway.AddGateway(this,", 1412), true)
, 
            
            #line 59 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
                         Tuple.Create(Tuple.Create(" ", 1436), Tuple.Create<System.Object, System.Int32>(isHTML
, 1437), false)
            
            #line 59 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
                                            , Tuple.Create(Tuple.Create("", 1444), Tuple.Create(");", 1444), true)
);

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 59 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
                                                                                                                          // The button label is localized and written through
                                                                                                                          // Write, which HTML-encodes it.
                                                                                                                          Write(Localizer.T(Html, "integrated-gateways", "IntegrateNewGateway"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n    ");

}
);

            
            #line 60 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
        }

            
            #line default
            #line hidden
// The id GatewayGridContainer is the element the script at the end selects. The data-reload
// attribute is written as 1.
WriteLiteral("\r\n    <div");

WriteLiteral(" id=\"GatewayGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(" data-reload=\"1\"");

WriteLiteral(">\r\n");

            
            #line 64 "..\..\Areas\ProductSetup\Views\Gateway\Index.cshtml"
// Runs the ListGateways action on the Gateway controller synchronously and writes its output
// inside the container. Flag mirrors isHTML, so true gives "HTML_BASED" and false gives
// "NON_HTML_BASED".
Html.RenderAction("ListGateways", "Gateway", new GatewaySearchModel { IsHtmlBased = isHTML, Flag = isHTML ? "HTML_BASED" : "NON_HTML_BASED" });

            
            #line default
            #line hidden
// The script is written after the grid markup, so the container and its contents already exist
// when the inline script passes the container's jQuery object to Gateway.BindGatewayGrid.
WriteLiteral("\r\n    </div>\r\n\r\n    <script>\r\n\r\n        Gateway.BindGatewayGrid($(\"#GatewayGridContainer\"" +
"));\r\n    </script>\r\n");

        }
    }
}
#pragma warning restore 1591
