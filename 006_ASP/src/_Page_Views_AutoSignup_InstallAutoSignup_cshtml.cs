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
    using Microsoft.CSharp.RuntimeBinder;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages", "2.0.0.0")]
    public class _Page_Views_AutoSignup_InstallAutoSignup_cshtml : System.Web.Mvc.WebViewPage<InstallSignupModel> {
        public _Page_Views_AutoSignup_InstallAutoSignup_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get { return ((global_asax)(this.Context.ApplicationInstance)); }
        }
        public override void Execute() {

#line 3 "..\..\AutoSignup\InstallAutoSignup.cshtml"
Model.Title = @Localizer.T(Html, "auto-signup", "InstallAutoSignup");
Model.BredCrums = new List<string>(){@Localizer.T(Html, "auto-signup", "AutoSignup")};
AjaxOptions ajaxOpts = new AjaxOptions {
            HttpMethod = "Post",
            UpdateTargetId = "adduser",
            OnBegin = "Layout.Loading(true);",
            OnComplete = "Layout.Loading(false);"
        };

      
#line default
#line hidden
WriteLiteral("\r\n\r\n");


#line 12 "..\..\AutoSignup\InstallAutoSignup.cshtml"
 using (Ajax.BeginForm("InstallAutoSignup", "AutoSignup", ajaxOpts, new { @class = "form-horizontal", id="autosignup", name = "autosignup" }))
        {
            

#line default
#line hidden
#line 14 "..\..\AutoSignup\InstallAutoSignup.cshtml"
       Write(Html.AntiForgeryToken());

            
#line default
#line hidden
            
            #line 15 "..\..\AutoSignup\InstallAutoSignup.cshtml"
       Write(Html.HiddenFor(m => m.WebsiteId));

            
            #line default
            #line hidden

#line 16 "..\..\AutoSignup\InstallAutoSignup.cshtml"
       Write(SharedHelpers.RenderFormRow(@Localizer.T(Html, "auto-signup", "WebsiteName"), Html.AutocompleteFor(model => model.WebsiteName, "GetAllWebsitesForSignup", "Websites", "autosignup", @Localizer.T(Html, "auto-signup", "websiteautocomptext"), "mandatory"), Html.ValidationMessageFor(model => model.WebsiteName)));

            
#line default
#line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 17 "..\..\AutoSignup\InstallAutoSignup.cshtml"
                                         Write(Localizer.T(Html, "auto-signup", "InstallationOn"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"radio-inline\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"OnRoot\"");

WriteLiteral(" name=\"OnRoot\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" checked=\'checked\'");

WriteLiteral(" value=\"true\"");

WriteLiteral(" />\r\n");

WriteLiteral("                    ");

            
            #line 23 "..\..\AutoSignup\InstallAutoSignup.cshtml"
                       Write(Localizer.T(Html, "auto-signup", "Root"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </label>\r\n                &nbsp;&nbsp;\r\n                <label");

WriteLiteral(" class=\"radio-inline\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"OnRoot\"");

WriteLiteral(" name=\"OnRoot\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"false\"");

WriteLiteral(" />\r\n");

WriteLiteral("                    ");

            
            #line 27 "..\..\AutoSignup\InstallAutoSignup.cshtml"
                       Write(Localizer.T(Html, "auto-signup", "VirtualDirectory"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </label>\r\n\r\n            </span>\r\n        </div>\r\n    </div>\r\n");


WriteLiteral("    <div");

WriteLiteral(" id=\"virDirDiv\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");


#line 33 "..\..\AutoSignup\InstallAutoSignup.cshtml"
           Write(SharedHelpers.RenderFormRow(@Localizer.T(Html, "auto-signup", "VirDirName"), Html.TextBoxFor(model => model.VirDirName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.VirDirName)));

            
#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n");


WriteLiteral("    <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");


WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" id=\"btnInstallAutoSignup\"");

WriteLiteral(" onclick=\"return PopulateValues();\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 39 "..\..\AutoSignup\InstallAutoSignup.cshtml"
                                                                                                                                                                                                                                                                                                                                                                 Write(Localizer.T(Html, "auto-signup", "Install"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog(); \"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 40 "..\..\AutoSignup\InstallAutoSignup.cshtml"
                                                                                                                   Write(Localizer.T(Html, "dns-zone", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");


        }

        

#line default
#line hidden

WriteLiteral("\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    $.validator.unobtrusive.parse(\'#autosignup\');\r\n    ShowHideElements();\r\n    " +
"$(\"form#autosignup #WebsiteName[data-ac-url]\").on(\"autocompleteselect\", functio" +
"n (event, ui) {\r\n        var websiteId = 0;\r\n        if (ui.item && ui.item.id) {\r\n     " +
"       websiteId = ui.item.id;\r\n            $(\"form#autosignup #WebsiteId\").val(webs" +
"iteId);\r\n        } else {\r\n            var websiteName = $(\"form#autosignup #WebsiteNa" +
"me\").val();\r\n            $.ajax({\r\n                url: Common.MakeUrl(\"Websites/Check" +
"WebsiteExistence\"),\r\n                dataType: \'json\',\r\n                async: true,\r\n      " +
"          data: \"websiteName=\" + websiteName + \"&autoSignup=true\",\r\n                success: function (data) {\r\n                    if (data.InvalidWeb" +
"site == 1) {\r\n                        $(\"form#autosignup #WebsiteId\").val(0);\r\n           " +
"             Database.ShowError(\"WebsiteName\", _auto_signup_Js3);\r\n\r\n                    } e" +
"lse {\r\n                        $(\"form#autosignup #WebsiteId\").val(data.WebsiteId);\r\n " +
"                   }\r\n                }\r\n            });\r\n        }\r\n    });\r\n   \r\n    f" +
"unction PopulateValues() {\r\n        var onRoot = $(\'input[name=OnRoot]:checked\', \'fo" +
"rm#autosignup\').val();\r\n        if (onRoot == \'true\')\r\n            $(\"form#autosignup #" +
"VirDirName\").val(\"\");\r\n    }\r\n\r\n    $(\'form#autosignup input[name=OnRoot]\').on(\'cha" +
"nge\', function () {\r\n        ShowHideElements();\r\n    });\r\n\r\n    function ShowHideEleme" +
"nts() {\r\n        var onRoot = $(\'input[name=OnRoot]:checked\', \'form#autosignup\').val()" +
";\r\n        if (onRoot == \'true\') {\r\n            $(\"form#autosignup #virDirDiv\").hide()" +
";\r\n        } else {\r\n            $(\"form#autosignup #virDirDiv\").show();\r\n        }\r\n   " +
" }\r\n\r\n</script>\r\n");


        }
    }
}
#pragma warning restore 1591
