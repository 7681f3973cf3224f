namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Web;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using BRARENEX.Web;
    
    #line 1 "..\..\Views\Servers\Index.cshtml"
    
    #line default
    #line hidden
    using BRARENEX.Web.Common;
    
    #line 5 "..\..\Views\Shared\_CrudLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Servers\Index.cshtml"
    using BRARENEX.Web.Models.Servers;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Servers\Index.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_CrudLayout.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Servers/Index.cshtml")]
    public class _Page_Views_Servers_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel> {
        public _Page_Views_Servers_Index_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute() {

#line 6 "..\..\Views\Servers\Index.cshtml"
Model.Title = Localizer.T(Html, "server-manager", "TH-ServerListing");
Model.BredCrums = new List<string>
{
     Localizer.T(Html, "server-manager", "Quick-Link1-ManageServers"),
     Localizer.T(Html, "server-manager", "Quick-Link1-MyServer")
};
Model.Buttons = null;

#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 18 "..\..\Views\Servers\Index.cshtml"
 
    DefineSection("ListButtons", () =>
    {

#line default
#line hidden

            WriteLiteral("\r\n    ");

WriteLiteral("\r\n    \r\n    <a");

WriteLiteral(" style=\"margin-top: -3px;\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

WriteLiteral(" aria-expanded=\"true\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                 Write(Localizer.T(Html, "server-manager", "AddServer"));

WriteLiteral("&nbsp;<span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span></a>\r\n\r\n    ");

WriteLiteral("\r\n    \r\n    ");

WriteLiteral("\r\n    <ul");

WriteLiteral(" class=\"dropdown-menu pull-right animated2 fadeInLeft four-boxes\"");

WriteLiteral(" style=\"min-width:530px; padding: 5px 10px; left:0px; z-index: 1; top: 23px;\"");

WriteLiteral(">\r\n\r\n\r\n    <li");

WriteLiteral(" class=\"green\"");

WriteLiteral(">\r\n        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 1111), Tuple.Create("\"", 1168)
, Tuple.Create(Tuple.Create("", 1118), Tuple.Create("javascript:", 1118), true)
, Tuple.Create(Tuple.Create("", 1129), Tuple.Create<System.Object, System.Int32>(string.Format("Servers.AddServer(3);", new object[]{}), 1129), false)
);

WriteLiteral(" class=\"four-boxes-anchor \"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" class=\"pull-left\"");

WriteLiteral(" alt=\"image\"");

WriteLiteral(" src=\"/Content/images/On-premisis-Cloud.png\"");

WriteLiteral(">\r\n            <h3>");

                 Write(Localizer.T(Html, "server-manager", "OnCloud"));

WriteLiteral(" ");

WriteLiteral("<br/> &nbsp;</h3>\r\n            <p");

WriteLiteral(" class=\"pull-right sm-server-img\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"amazon\"");

WriteLiteral(" src=\"/Content/images/amazon.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"amazon\"");

WriteLiteral(" src=\"/Content/images/azure.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"office365\"");

WriteLiteral(" src=\"/Content/images/office365.png\"");

WriteLiteral(">\r\n                \r\n            </p>\r\n            <p");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

                Write(Localizer.T(Html, "server-manager", "AddServerCloudRoles"));

WriteLiteral("\r\n            </p>\r\n            ");

WriteLiteral("\r\n\r\n        </a>\r\n    </li>\r\n\r\n        <li");

WriteLiteral(" class=\"orrange\"");

WriteLiteral(">\r\n            <a");

WriteAttribute("href", Tuple.Create(" href=\"", 2002), Tuple.Create("\"", 2059)
, Tuple.Create(Tuple.Create("", 2009), Tuple.Create("javascript:", 2009), true)
, Tuple.Create(Tuple.Create("", 2020), Tuple.Create<System.Object, System.Int32>(string.Format("Servers.AddServer(2);", new object[]{}), 2020), false)
);

WriteLiteral(" class=\"four-boxes-anchor \"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" class=\"pull-left\"");

WriteLiteral(" alt=\"image\"");

WriteLiteral(" src=\"/Content/images/on-premises.png\"");

WriteLiteral(">\r\n\r\n                <h3>");

                 Write(Localizer.T(Html, "server-manager", "OnPremises"));

WriteLiteral(" ");

WriteLiteral("<br/> ");

                                                          Write(Localizer.T(Html, "server-manager", "Enterprise"));

WriteLiteral("</h3>\r\n                <p");

WriteLiteral(" class=\"pull-right sm-server-img\"");

WriteLiteral(">\r\n                    \r\n                        <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"exchange2013\"");

WriteLiteral(" src=\"/Content/images/vmware.png\"");

WriteLiteral(">\r\n                    \r\n                    ");

WriteLiteral("\r\n                        <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"activedirectory\"");

WriteLiteral(" src=\"/Content/images/activedirectory.png\"");

WriteLiteral(">\r\n                    \r\n                        <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"exchange2013\"");

WriteLiteral(" src=\"/Content/images/Exchange.png\"");

WriteLiteral(">\r\n                    \r\n                        <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"skypeforbusiness2015\"");

WriteLiteral(" src=\"/Content/images/skypeforbusiness2015.png\"");

WriteLiteral(">\r\n                    \r\n                </p>\r\n                <p");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

                    Write(Localizer.T(Html, "server-manager", "AddServerRemoteRoles"));

WriteLiteral(" &nbsp;\r\n                </p>\r\n                ");

WriteLiteral("\r\n\r\n            </a>\r\n        </li>\r\n\r\n    <li");

WriteLiteral(" class=\"blue\"");

WriteLiteral(">\r\n        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 3189), Tuple.Create("\"", 3246)
, Tuple.Create(Tuple.Create("", 3196), Tuple.Create("javascript:", 3196), true)
, Tuple.Create(Tuple.Create("", 3207), Tuple.Create<System.Object, System.Int32>(string.Format("Servers.AddServer(0);", new object[]{}), 3207), false)
);

WriteLiteral(" class=\"four-boxes-anchor \"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" class=\"pull-left\"");

WriteLiteral(" alt=\"image\"");

WriteLiteral(" src=\"/Content/images/on-premises-windows.png\"");

WriteLiteral(">\r\n\r\n            <h3>");

                 Write(Localizer.T(Html, "server-manager", "OnPremises"));

WriteLiteral(" ");

WriteLiteral("<br /> ");

                                                          Write(Localizer.T(Html, "server-manager", "Windows"));

WriteLiteral("</h3>\r\n            <p");

WriteLiteral(" class=\"pull-right sm-server-img\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"iis\"");

WriteLiteral(" src=\"/Content/images/iis.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"msdns\"");

WriteLiteral(" src=\"/Content/images/msdns.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"icewarp\"");

WriteLiteral(" src=\"/Content/images/icewarp.png\"");

WriteLiteral(">\r\n               \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"mssql\"");

WriteLiteral(" src=\"/Content/images/mssql.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"mysql\"");

WriteLiteral(" src=\"/Content/images/mysql.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"hyperv\"");

WriteLiteral(" src=\"/Content/images/hyperv.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"hyperv\"");

WriteLiteral(" src=\"/Content/images/SharePoint.png\"");

WriteLiteral(">\r\n                \r\n            </p>\r\n            <p");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

                Write(Localizer.T(Html, "server-manager", "AddServerWindowsRoles"));

WriteLiteral("\r\n            </p>\r\n            ");

WriteLiteral("\r\n\r\n        </a>\r\n    </li>\r\n\r\n    <li");

WriteLiteral(" class=\"purple\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4581), Tuple.Create("\"", 4630)
, Tuple.Create(Tuple.Create("", 4591), Tuple.Create<System.Object, System.Int32>(string.Format("Servers.AddServer(1);", new object[]{}), 4591), false)
);

WriteLiteral(" class=\"four-boxes-anchor \"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" class=\"pull-left\"");

WriteLiteral(" alt=\"image\"");

WriteLiteral(" src=\"/Content/images/on-premises-linux.png\"");

WriteLiteral(">\r\n            <h3>");

                 Write(Localizer.T(Html, "server-manager", "OnPremises"));

WriteLiteral(" ");

WriteLiteral("<br /> ");

                                                          Write(Localizer.T(Html, "server-manager", "Linux"));

WriteLiteral("</h3>\r\n            <p");

WriteLiteral(" class=\"pull-right sm-server-img\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"iis\"");

WriteLiteral(" src=\"/Content/images/apache.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"msdns\"");

WriteLiteral(" src=\"/Content/images/dns-bind.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"icewarp\"");

WriteLiteral(" src=\"/Content/images/sendmail.png\"");

WriteLiteral(">\r\n                \r\n                    <img");

WriteLiteral(" class=\"img-responsive\"");

WriteLiteral(" alt=\"mysql\"");

WriteLiteral(" src=\"/Content/images/mysql.png\"");

WriteLiteral(">\r\n                \r\n            </p>\r\n            <p");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

                Write(Localizer.T(Html, "server-manager", "AddServerLinuxRoles"));

WriteLiteral("\r\n            </p>\r\n            ");

WriteLiteral("\r\n\r\n        </a>\r\n    </li>\r\n</ul>\r\n");

            
            #line 511 "..\..\Views\Servers\Index.cshtml"
    });

#line default
#line hidden

            
            #line 513 "..\..\Views\Servers\Index.cshtml"
DefineSection("SimpleSearchSection", () =>
{

#line default
#line hidden

            WriteLiteral("\r\n\r\n    <input");

WriteLiteral(" class=\"form-control searchText\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 5655), Tuple.Create("\"", 5710)
, Tuple.Create(Tuple.Create("", 5669), Tuple.Create<System.Object, System.Int32>(Localizer.T(Html, "server-manager", "SearchServer"), 5669), false)
);

WriteLiteral(" onfocus=\"Layout.ShowHideAdvSearch(this, 2);\"");

WriteLiteral(" id=\"SystemName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" name=\"SystemName\"");

WriteLiteral(">\r\n\r\n");

            
            #line 519 "..\..\Views\Servers\Index.cshtml"
});

#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 520 "..\..\Views\Servers\Index.cshtml"
 DefineSection("AdvSearchSection", () =>
    {

#line default
#line hidden

WriteLiteral("\r\n    ");

WriteLiteral("\r\n");

            
            #line 523 "..\..\Views\Servers\Index.cshtml"
        
            #line default
            #line hidden
            
            #line 523 "..\..\Views\Servers\Index.cshtml"
         List<SelectListItem> ddItems = new List<SelectListItem>();

            
            #line default
            #line hidden
            
            #line 524 "..\..\Views\Servers\Index.cshtml"
          ddItems.Add(new SelectListItem { Text = "- - " + Localizer.T(Html, "server-manager", "All") + " - -", Value = "", Selected = true });
          ddItems.Add(new SelectListItem { Text = Localizer.T(Html, "server-manager", "OnCloud"), Value = "OnCloud" });
          ddItems.Add(new SelectListItem { Text = Localizer.T(Html, "server-manager", "OnPremises"), Value = "OnPremises-Remote" });
          ddItems.Add(new SelectListItem { Text = Localizer.T(Html, "server-manager", "OnPremisesWindows"), Value = "OnPremises-Windows" });
        
            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 528 "..\..\Views\Servers\Index.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "server-manager", "ServerType"), Html.DropDownList("ServerType", ddItems, new { @class = "form-control selectbox" })));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-4 control-label form-label-hc\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

                Write(Localizer.T(Html, "server-manager", "ServerRole"));

WriteLiteral("\r\n            </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

                    Write(Html.Partial("~/Views/Shared/AsyncCombobox.cshtml", new AsyncComboboxModel()
                            {
                             Id = "ServerRole",
                             Name = "ServerRole",
                             Url = Url.Action("GetRolesCombo","Roles"),
                             SelValue = "",
                             DefaultText = "- - " + Localizer.T(Html, "server-manager", "All") + " - -"
                            }));

WriteLiteral("\r\n                </div>\r\n            </div>\r\n       \r\n    ");

            
            #line 542 "..\..\Views\Servers\Index.cshtml"
    });

#line default
#line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"ServersGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 545 "..\..\Views\Servers\Index.cshtml"
Html.RenderAction("ListServers", "Servers");

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n\r\n\r\n\r\n<script>\r\n    Servers.BindServersGrid($(\"#ServersGridContainer\"));\r\n</script>");

        }
    }
}
#pragma warning restore 1591
