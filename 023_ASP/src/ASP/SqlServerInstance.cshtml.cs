/*
 * Renders the form for adding a SQL Server instance as an HTML fragment. Execute reads the
 * platform and server IP from ViewData and sets up AjaxOptions so the form posts asynchronously to
 * AddDatabaseServerInstance. It then writes a heading, seven labelled rows bound to the
 * SqlInstance model, and a save button. A closing script registers the form with unobtrusive
 * validation. The platform and IP feed only the browse editor for the database path.
 */
namespace ASP {
    using System;
    using System.Linq.Expressions;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Controllers;
    using BRARENEX.Web.Models.ActiveDirectory;
    using BRARENEX.Web.Models.Common;
    
    /// <summary>
    /// Typed to SqlInstance, so Model and the lambda-based helpers bind to that model's properties.
    /// </summary>
    public class _Page_Views_ServerRoles_SqlServerInstance_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerRoles.SqlInstance> {
        public _Page_Views_ServerRoles_SqlServerInstance_cshtml() {
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not a
        /// global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 1 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"

// Empty-string defaults mean the BrowseModel below gets "" rather than null when ViewData lacks a
// key.
string platform="";

string serverip="";

            
            #line default
            #line hidden
    
            #line 4 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
// The null check leaves platform at "" when the key is absent or holds null.
if (ViewData["platform"] != null) 
{
   platform = Convert.ToString(ViewData["platform"]);

}

            
            #line default
            #line hidden
            
            #line 8 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
 if( ViewData["serverIpAddress"]!=null){

  serverip = Convert.ToString(ViewData["serverIpAddress"]);


}


// OnBegin and OnComplete are JavaScript strings that run in the browser around the request. They
// turn the Layout loading indicator on and off, so it clears whether the post succeeds or fails.
AjaxOptions opts = new AjaxOptions();

opts.HttpMethod = "Post";

opts.InsertionMode = InsertionMode.Replace;

opts.OnBegin = "Layout.Loading(true);";

opts.OnComplete = "Layout.Loading(false);";

      
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div>\r\n\r\n");

            
            #line 24 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
    // Disposing the form at the end of the using block writes the closing form tag, so every row
    // written inside the block belongs to the form. The id "SqlServerInstance" must match the
    // selector in the script at the end.
    using (Ajax.BeginForm("AddDatabaseServerInstance", "ServerRoles", opts, new { @class = "form-horizontal", id = "SqlServerInstance", name = "SqlServerInstance" }))
    {
        // The save label is looked up once here and written later inside the button.
        string save = Localizer.T(Html, "database-server", "Save");

            
            #line default
            #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">");

            
            #line 27 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
                                                                   Write(Localizer.T(Html, "database-server", "AddSQLServerInstance"));

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n");

            
            #line 28 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           // RenderFormRow takes the label, the editor, the validation message and a flag. The
           // flag is true for most rows here and false for the database path and administrator
           // name rows.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLServerName"), Html.TextBoxFor(model => model.ServerName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.ServerName), true));

            
            #line default
            #line hidden
            
            #line 29 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           // The path uses the "Browse" editor template. It passes a BrowseModel seeded with the
           // current DatabasePath, the server IP and platform from ViewData, and SkipFiles set to
           // true. The three empty strings fill positional arguments so the help text lands in the
           // right parameter.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLServerDatabasePath"), Html.EditorFor(model => model.DatabasePath, "Browse", new { model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.DatabasePath, Ip = serverip, ServerType=platform, SkipFiles = true } }), Html.ValidationMessageFor(model => model.DatabasePath), false, "", "", "", Localizer.T(Html, "database-server", "sqlpathHelpText")));

            
            #line default
            #line hidden
            
            #line 30 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLServerIPAddress"), Html.TextBoxFor(model => model.IpAddress, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.IpAddress), true));

            
            #line default
            #line hidden
            
            #line 31 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           // The port row adds a help text for the default port and a narrower control class.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLPort"), Html.TextBoxFor(model => model.Port, new { @class = "form-control mandatory control-verysmall" }), Html.ValidationMessageFor(model => model.Port), true, "", "", "", Localizer.T(Html, "database-server", "Defaultsqlport")));

            
            #line default
            #line hidden
            
            #line 32 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLServerAdministratorName"), Html.TextBoxFor(model => model.AdminName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.AdminName), false));

            
            #line default
            #line hidden
            
            #line 33 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           // EditorFor lets model metadata choose the template for both password fields, unlike
           // the TextBoxFor rows.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "SQLServerAdministratorPassword"), Html.EditorFor(model => model.SqlAdminPassword, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.SqlAdminPassword), true));

            
            #line default
            #line hidden
            
            #line 34 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database-server", "ConfirmPassword"), Html.EditorFor(model => model.SqlConfirmPassword, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.SqlConfirmPassword), true));

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                <button");

// type="button" means clicking it does not submit the form by itself.
WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"AddSQLServerInstance\"");

WriteLiteral(" id=\"AddSQLServerInstance\"");

WriteLiteral(" class=\"btn btn-primary pull-right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 40 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
                                              Write(save);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 43 "..\..\Areas\ServerRoles\Views\ServerRoles\SqlServerInstance.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

// Unobtrusive validation reads data-val attributes only when a form is parsed. Markup inserted
// after page load has to be parsed again, or the mandatory rows would not validate on the client.
WriteLiteral(">\r\n\r\n    $.validator.unobtrusive.parse('form#SqlServerInstance');\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
