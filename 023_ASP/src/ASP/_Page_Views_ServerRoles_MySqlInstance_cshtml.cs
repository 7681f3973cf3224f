/*
 * Renders a form for adding a MySQL server instance, which posts over AJAX to the
 * AddDatabaseServerInstance action of ServerRoles. Execute reads the platform and server IP from
 * ViewData, then writes a heading and localized rows for each model field through
 * SharedHelpers.RenderFormRow. The install-path row appears only on the Windows platform, where
 * the same platform and IP are passed to a browse editor. A closing script re-parses unobtrusive
 * validation for the form by its id.
 */
namespace ASP {
    using System;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using BRARENEX.Web.Models.Shared;
    
    
    public class _Page_Views_ServerRoles_MySqlInstance_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerRoles.MySqlInstance> {
        
        public _Page_Views_ServerRoles_MySqlInstance_cshtml() {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the running application instance is not a
        /// global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute() {
            
            #line 5 "Views\ServerRoles\MySqlInstance.cshtml"
	// Both start empty so that ToUpperInvariant further down never runs on null. An empty platform
	// simply hides the install-path row.
	string platform = "";
	string serverIpAddress = "";

#line default
#line hidden
#line 10 "Views\ServerRoles\MySqlInstance.cshtml"
 
	// Missing keys leave the empty defaults. Convert.ToString turns any non-string value into its
	// string form.
	if (ViewData["platform"] != null)
	{
		platform = System.Convert.ToString(ViewData["platform"]);
	}
	if (ViewData["serverIpAddress"] != null)
	{
		serverIpAddress = Convert.ToString(ViewData["serverIpAddress"]);
	}

#line default
#line hidden

#line 20 "Views\ServerRoles\MySqlInstance.cshtml"
        
	    // OnBegin and OnComplete are JavaScript strings that toggle Layout.Loading around the
	    // request, so the loading state wraps the whole POST.
	    AjaxOptions ajaxOpts = new AjaxOptions
	    {
	        HttpMethod = FormMethod.Post.ToString(),
	        InsertionMode = InsertionMode.Replace,
	        OnBegin = "Layout.Loading(true);",
	        OnComplete = "Layout.Loading(false);",
	    };
    

#line default
#line hidden
            WriteLiteral("\r\n\r\n<div>\r\n\r\n");
            
            #line 33 "Views\ServerRoles\MySqlInstance.cshtml"
 // Disposing the form writes the closing form tag, so every row and the button up to the end of
 // this block sit inside the form. The id set here is the selector used by the script at the end.
 using (Ajax.BeginForm("AddDatabaseServerInstance", "ServerRoles", ajaxOpts, new { @class = "form-horizontal", id = "MySqlServerInstance", name = "MySqlServerInstance" }))
{

#line default
#line hidden

#line 29 "Views\ServerRoles\MySqlInstance.cshtml"
 // The caption is localized once here and written later inside the button.
 var save = BRARENEX.Web.Common.Localizer.T(Html, "database-server","Save");

#line default
#line hidden
            WriteLiteral("        <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">");
            
            #line 35 "Views\ServerRoles\MySqlInstance.cshtml"
                                                              Write(BRARENEX.Web.Common.Localizer.T(Html, "database-server","AddMySQLInstance"));

#line default
#line hidden
            WriteLiteral("</h3>\r\n");
            
            #line 36 "Views\ServerRoles\MySqlInstance.cshtml"
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLServerName"), Html.TextBoxFor(model => model.ServerName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.ServerName)));

#line default
#line hidden
            
            #line 38 "Views\ServerRoles\MySqlInstance.cshtml"
	// The comparison ignores case. "windows" and "Windows" both show the install-path row, while
	// "Linux" or an empty platform skip it.
	if(platform.ToUpperInvariant() == "WINDOWS")
	{

#line default
#line hidden
            
            #line 39 "Views\ServerRoles\MySqlInstance.cshtml"
   // Uses the "Browse" editor template with a BrowseModel that carries the current path, the
   // server IP and the platform, with SkipFiles set. The last argument is a localized help text.
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLInstallPath"), Html.EditorFor(model => model.InstallPath, "Browse", new { BrowseModel = new BrowseModel { SelectedValue = Model.InstallPath, Ip =  serverIpAddress, ServerType = platform, SkipFiles = true }, @class = "mandatory" }), Html.ValidationMessageFor(model => model.InstallPath), false, "", "", "", BRARENEX.Web.Common.Localizer.T(Html, "database-server", "mysqlpathHelpText")));

#line default
#line hidden
            
            #line 40 "Views\ServerRoles\MySqlInstance.cshtml"
	}

#line default
#line hidden
            
            #line 42 "Views\ServerRoles\MySqlInstance.cshtml"
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLIPAddress"), Html.TextBoxFor(model => model.IpAddress, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.IpAddress)));

#line default
#line hidden
            
            #line 44 "Views\ServerRoles\MySqlInstance.cshtml"
   // Unlike most rows, this one passes true, together with a localized hint about the default
   // port.
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLPort"), Html.TextBoxFor(model => model.Port, new { @class = "form-control mandatory control-verysmall" }), Html.ValidationMessageFor(model => model.Port), true, "", "", "", BRARENEX.Web.Common.Localizer.T(Html, "database-server", "Defaultmysqlport")));

#line default
#line hidden
            
            #line 45 "Views\ServerRoles\MySqlInstance.cshtml"
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLAdministratorName"), Html.TextBoxFor(model => model.AdminName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.AdminName)));

#line default
#line hidden
            
            #line 46 "Views\ServerRoles\MySqlInstance.cshtml"
   // The password and its confirmation use EditorFor with textboxoptions set, rather than
   // TextBoxFor.
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","MySQLAdministratorPassword"), Html.EditorFor(model => model.MySqlAdminPassword, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.MySqlAdminPassword), textboxoptions: true));

#line default
#line hidden
            
            #line 47 "Views\ServerRoles\MySqlInstance.cshtml"
   Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T(Html, "database-server","ConfirmPassword"), Html.EditorFor(model => model.MySqlConfirmPassword, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.MySqlConfirmPassword), textboxoptions: true));

#line default
#line hidden
            WriteLiteral("        <div");
            WriteLiteral(" class=\"form-group\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"col-sm-12\"");
            WriteLiteral(">\r\n                <button");
            // A button of type "button" does not submit the form by itself when clicked.
            WriteLiteral(" type=\"button\"");
            WriteLiteral(" name=\"AddMySQLServerInstance\"");
            WriteLiteral(" id=\"AddMySQLServerInstance\"");
            WriteLiteral(" class=\"btn btn-primary pull-right\"");
            WriteLiteral("><i");
            WriteLiteral(" class=\"fa fa-floppy-o\"");
            WriteLiteral("></i>&nbsp;&nbsp;");
            
            #line 52 "Views\ServerRoles\MySqlInstance.cshtml"
                                                                                                                                                                 Write(save);

#line default
#line hidden
            WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");
            
            #line 54 "Views\ServerRoles\MySqlInstance.cshtml"
}

#line default
#line hidden
            // Written after the form's using block, so this closes the outer div, outside the
            // form.
            WriteLiteral("</div>\r\n\r\n<script");
            WriteLiteral(" type=\"text/javascript\"");
            // Unobtrusive validation reads the data-val attributes of markup that was not present
            // at document load only when parse is called. The selector matches the form id set
            // when the form was opened.
            WriteLiteral(">\r\n\r\n    $.validator.unobtrusive.parse(\'form#MySqlServerInstance\');\r\n</scri" +
            "pt>\r\n");
        }
    }
}
#pragma warning restore 1591
