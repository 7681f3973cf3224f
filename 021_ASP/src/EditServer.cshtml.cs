/*
 * Renders the edit dialog for one server's roles as HTML followed by an inline script, all written
 * from Execute in output order. Execute first sets the page title and breadcrumbs on the model. It
 * then writes an Ajax form that posts to SaveRoles on Servers, carrying hidden fields for the
 * server's identity and connection state. For the WINDOWS and LINUX platforms the form also gets
 * credential fields and a Connect button. The script loads the role list into a placeholder. For
 * those two platforms it keeps both save buttons disabled until a call to GetServerInfo with the
 * entered credentials returns a build number and a machine name.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    
    #line 2 "..\..\Views\Servers\EditServer.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Servers\EditServer.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Servers\EditServer.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Servers\EditServer.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Servers\EditServer.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Servers\EditServer.cshtml"
    using BRARENEX.Web.Models.Servers;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Servers\EditServer.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Servers\EditServer.cshtml"
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// Typed on ServerModel, so Model in Execute is the server being edited, and the Html.*For
    /// expressions bind to its UserName and UserPassword properties.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Views/Servers/EditServer.cshtml")]
    public class _Page_Views_Servers_EditServer_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Servers.ServerModel>
    {

        public _Page_Views_Servers_EditServer_cshtml()
        {
        }
        /// <summary>
        /// Casts the running application object to global_asax. The cast throws
        /// InvalidCastException if the application instance is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Builds the whole response in one pass: it sets the model's title and breadcrumbs, then
        /// writes the form markup, then writes the script that drives it. Output order is document
        /// order, so the form exists before the script that selects it.
        /// </summary>
        public override void Execute()
        {
            
            #line 3 "..\..\Views\Servers\EditServer.cshtml"
 
    // RolesType is turned into a string and used as the localization key, so the dialog title
    // follows the kind of roles being edited.
    var titleId = System.Convert.ToString(Model.RolesType);
    Model.Title = @Localizer.T(Html, "edit-server", titleId);
    AjaxOptions ajaxOptions;
    // Breadcrumb order is list order: the manage-servers link comes first and the edit-server link
    // second.
    var breadCrumns = new List<string>();
    breadCrumns.Add(@Localizer.T(Html, "edit-server", "Quick-Link1-ManageServers"));
    breadCrumns.Add(@Localizer.T(Html, "edit-server", "Quick-Link-EditServer"));
    Model.BredCrums = breadCrumns;

#line default
#line hidden

#line 36 "..\..\Views\Servers\EditServer.cshtml"
  
    // The form posts with POST. OnBegin shows the layout's loading indicator. OnComplete refreshes
    // both menus and hides the indicator, and the unobtrusive Ajax complete hook fires whether the
    // request succeeded or failed.
    ajaxOptions = new AjaxOptions
    {
        HttpMethod = "Post"
        , OnBegin = "Layout.Loading(true);"
        , OnComplete = "Layout.RefreshHeadMenu();Layout.RefreshSideMenu();Layout.Loading(false);"
    };

#line default
#line hidden
WriteLiteral("\r\n\r\n");

// Every script selector is scoped to the id EditServer, so the id must stay in step with the
// script. The form tag is closed when the using block disposes it.
using (Ajax.BeginForm("SaveRoles", "Servers", null, ajaxOptions, new { @class = "form-horizontal", id = "EditServer", name = "EditServer" }))
{
    // BuildNumber and IsPrimary start as an empty string and false. The Connect script fills them
    // only after a successful server lookup, and they are posted with the form.
    Write(Html.Hidden("BuildNumber", ""));
    Write(Html.Hidden("IsPrimary", false));
    // serverId, platform and RolesType echo the model so SaveRoles gets them back. The script also
    // reads platform to decide whether a connection is required.
    Write(Html.Hidden("serverId", Model.ServerId));
    Write(Html.Hidden("platform", Model.Platform));
    // rolesLoaded stays false until GetRoles inserts a non-empty role list. The input handler
    // reads it before re-enabling the save buttons.
    Write(Html.Hidden("rolesLoaded", false));
    Write(Html.Hidden("RolesType", Model.RolesType));
    // The token is sent with the normal form post, and the Connect script also reads this hidden
    // input for its own POST.
    Write(Html.AntiForgeryToken());
    WriteLiteral("    <h3");
    WriteLiteral(" class=\"section-heading \"");
    WriteLiteral(">\r\n");
    WriteLiteral("          ");
    Write(Localizer.T(Html, "edit-server", "ServerInformation"));
    WriteLiteral("\r\n        </h3>\r\n");
    WriteLiteral("     <div>\r\n");
    WriteLiteral("         ");
    // The friendly name is shown as a read-only label, so it can't be changed here.
    Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-server", "FriendlyName"), InputMaskHelper.DisplayLabel(Html, Model.DisplayName, ""), null, false, "", "", "", ""));
    WriteLiteral("\r\n");
    // The comparison is case-insensitive: "Windows" upper-cases to "WINDOWS" and matches, while
    // any other platform skips the credential block. Platform must not be null at this point, or
    // ToUpperInvariant throws.
    if (Model.Platform.ToUpperInvariant() == "WINDOWS" || Model.Platform.ToUpperInvariant() == "LINUX")
    {
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-server", "PrimaryIPAddress"), InputMaskHelper.DisplayLabel(Html, Model.DisplayServerIp, ""), null, false, "", "", "", ""));
        // The operating-system label comes from the key Platform plus "Family", so a platform
        // "Linux" looks up "LinuxFamily".
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-server", "OperatingSystem"), InputMaskHelper.DisplayLabel(Html, Localizer.T(Html, "edit-server", Model.Platform + "Family"), ""), null, false, "", "", "", ""));
        WriteLiteral("             <div>\r\n");
        WriteLiteral("                ");
        // The buttonStateChanger class hooks this field into the script's input handler. Marking
        // it mandatory with the required flag true makes Connect's validation stop on an empty
        // user name.
        Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "edit-server", "UserName"), Html.TextBoxFor(model => model.UserName, new { @class = "form-control buttonStateChanger mandatory" }), Html.ValidationMessageFor(model => model.UserName), true, "", "", "", ""));
        WriteLiteral("\r\n                <div");
        WriteLiteral(" class=\"form-group\"");
        WriteLiteral(">\r\n                     <label");
        WriteLiteral(" class=\"col-sm-4 control-label\"");
        WriteLiteral(">");
        Write(Localizer.T(Html, "edit-server", "UserPassword"));
        WriteLiteral("</label>\r\n                     <div");
        WriteLiteral(" class=\"col-sm-8\"");
        WriteLiteral(">\r\n                         <span");
        WriteLiteral(" class=\"control-container\"");
        WriteLiteral(">\r\n");
        WriteLiteral("                             ");
        // The password editor carries the same buttonStateChanger class, so typing here re-enables
        // Connect as well.
        Write(Html.EditorFor(model => model.UserPassword, new { CssClass = "buttonStateChanger" }));
        WriteLiteral("\r\n                         </span>\r\n");
        WriteLiteral("                         ");
        Write(Html.ValidationMessageFor(model => model.UserPassword));
        WriteLiteral("\r\n                         <span");
        WriteLiteral(" valign=\"top\"");
        WriteLiteral(" style=\"border: 0px; line-height: 16px!important\"");
        WriteLiteral(">\r\n                         </span>\r\n                     </div>\r\n                 </div>\r\n                <div");
        WriteLiteral(" class=\"form-group\"");
        WriteLiteral(">\r\n                     <div");
        WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
        // A plain button rather than a submit button, so clicking it runs Connect without posting
        // the form.
        WriteLiteral(">\r\n                         <button");
        WriteLiteral(" type=\"button\"");
        WriteLiteral(" name=\"btnConnect\"");
        WriteLiteral(" id=\"btnConnect\"");
        WriteLiteral(" onclick=\"Connect();\"");
        WriteLiteral(" value=\"Save\"");
        WriteLiteral(" class=\"btn btn-primary pull-right\"");
        WriteLiteral("><i");
        WriteLiteral(" class=\"fa fa-plug\"");
        WriteLiteral("></i>&nbsp;&nbsp;");
        Write(Localizer.T(Html, "edit-server", "Connect"));
        WriteLiteral("</button>\r\n                     </div>\r\n                 </div>\r\n             </div>\r\n");
    }
    WriteLiteral("         <h3");
    WriteLiteral(" class=\"section-heading\"");
    WriteLiteral(">\r\n");
    WriteLiteral("             ");
    Write(Localizer.T(Html, "add-server", "ServerRolesSelection"));
    WriteLiteral("\r\n         </h3>\r\n         <div");
    WriteLiteral(" class=\"form-group\"");
    WriteLiteral(" id=\"tblRoles\"");
    WriteLiteral(">\r\n             <label");
    WriteLiteral(" class=\"col-sm-4 control-label\"");
    WriteLiteral(">");
    Write(Localizer.T(Html, "add-server", "ServerRole"));
    WriteLiteral("</label>\r\n             <div");
    WriteLiteral(" class=\"col-sm-8\"");
    // divRoles starts with a spinner and a loading text. GetRoles replaces its content with the
    // server's response or with a no-roles message.
    WriteLiteral(" id=\"divRoles\"");
    WriteLiteral(">\r\n                 <div><i");
    WriteLiteral(" class=\"fa fa-spinner fa-spin\"");
    WriteLiteral("></i>");
    Write(Localizer.T(Html, "user-manager", "Loading.."));
    WriteLiteral("</div>\r\n             </div>\r\n         </div>\r\n\r\n         <div");
    WriteLiteral(" class=\"hr-line-dashed\"");
    WriteLiteral("></div>\r\n\r\n         <div");
    WriteLiteral(" class=\"form-group\"");
    WriteLiteral(">\r\n             <div");
    WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
    WriteLiteral(">\r\n                 <button");
    // Save and Save-and-edit are both submit buttons with distinct names and values, so the posted
    // data shows which was pressed. Each runs UpdateHiddenFields before the submit.
    WriteLiteral(" type=\"submit\"");
    WriteLiteral(" name=\"btnSave\"");
    WriteLiteral(" id=\"btnSave\"");
    WriteLiteral(" onclick=\" UpdateHiddenFields(); \"");
    WriteLiteral(" value=\"Save\"");
    WriteLiteral(" class=\"btn btn-primary\"");
    WriteLiteral("><i");
    WriteLiteral(" class=\"fa fa-floppy-o\"");
    WriteLiteral("></i>&nbsp;&nbsp;");
    Write(Localizer.T(Html, "add-message", "Save"));
    WriteLiteral("</button>\r\n                 <button");
    WriteLiteral(" type=\"submit\"");
    WriteLiteral(" name=\"btnSaveEdit\"");
    WriteLiteral(" id=\"btnSaveEdit\"");
    WriteLiteral(" onclick=\" UpdateHiddenFields(); \"");
    WriteLiteral(" class=\"btn btn-primary\"");
    WriteLiteral("   value=\"Edit\"");
    WriteLiteral("><i");
    WriteLiteral(" class=\"fa fa-pencil-square-o\"");
    WriteLiteral("></i>&nbsp;&nbsp;");
    Write(Localizer.T(Html, "edit-server", "SaveEditRoles"));
    // Cancel only closes the dialog through the layout script and posts nothing.
    WriteLiteral("</button>\r\n                 <button");
    WriteLiteral(" type=\"button\"");
    WriteLiteral(" class=\"btn btn-white\"");
    WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");
    WriteLiteral("><i");
    WriteLiteral(" class=\"fa fa-ban\"");
    WriteLiteral("></i>&nbsp;&nbsp;");
    Write(Localizer.T(Html, "add-message", "Cancel"));
    WriteLiteral("</button>\r\n\r\n             </div>\r\n         </div>\r\n     </div>\r\n");
}

// jQuery validation caches its setup on the form element. Removing both cached data entries before
// parse makes it read the rules of the fields written above. GetRoles starts at once. For WINDOWS
// or LINUX both save buttons are disabled and Connect runs immediately: with valid prefilled
// credentials this can enable saving with no user action, and otherwise validation stops it and
// saving stays disabled. Any later edit to a buttonStateChanger field re-enables Connect and,
// while Connect is visible, disables saving again.
WriteLiteral("<script>\r\n" +
        "    var form = $(\"#EditServer\");\r\n" +
        "    form.removeData('validator');\r\n" +
        "    form.removeData('unobtrusiveValidation');\r\n" +
        "    $.validator.unobtrusive.parse(form);\r\n" +
        "    GetRoles();\r\n" +
        "    if ($('form#EditServer #platform').val().toUpperCase() == \"WINDOWS\" || $('form#EditServer #platform').val().toUpperCase() == \"LINUX\") {\r\n" +
        "        $(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "        $(\"form#EditServer #btnSave\").attr('disabled', 'disabled');\r\n" +
        "        Connect();\r\n" +
        "}\r\n" +
        "    \r\n" +
        "\r\n" +
        "    $('form#EditServer .buttonStateChanger').on('input', function(e) {\r\n" +
        "        if ($('form#EditServer #platform').val().toUpperCase() == \"WINDOWS\" || $('form#EditServer #platform').val().toUpperCase() == \"LINUX\") {\r\n" +
        "            $(\"form#EditServer #btnConnect\").removeAttr('disabled');\r\n" +
        "            if ($(\"form#EditServer #btnConnect\").is(\":visible\")) {\r\n" +
        "                $(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "                $(\"form#EditServer #btnSave\").attr('disabled', 'disabled');\r\n" +
        "            } else {\r\n" +
        "                if ($(\"form#EditServer #rolesLoaded\").val() == true) {\r\n" +
        "                    $(\"form#EditServer #btnSaveEdit\").removeAttr('disabled');\r\n" +
        "                    $(\"form#EditServer #btnSave\").removeAttr('disabled');\r\n" +
        "                }\r\n" +
        "\r\n" +
        "            }\r\n" +
        "        }\r\n" +
        "    });\r\n" +
        "\r\n" +
        "    //function CheckboxesAction() {\r\n" +
        "    //    if ($('form#EditServer #platform').val().toUpperCase() == \"WINDOWS\" || $('form#EditServer #platform').val().toUpperCase() == \"LINUX\") {\r\n" +
        "    //        if (!($('form#EditServer #btnConnect').prop('disabled'))) {\r\n" +
        "    //            $(\"form#EditServer #btnSave\").attr('disabled', 'disabled');\r\n" +
        "    //            $(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "    //        } else {\r\n" +
        "    //            $(\"form#EditServer #btnSave\").removeAttr('disabled');\r\n" +
        "    //            $(\"form#EditServer #btnSaveEdit\").removeAttr('disabled');\r\n" +
        "    //        }\r\n" +
        "    //    } else {\r\n" +
        "    //        $(\"form#EditServer #btnSave\").removeAttr('disabled');\r\n" +
        "    //        $(\"form#EditServer #btnSaveEdit\").removeAttr('disabled');\r\n" +
        "    //    }\r\n" +
        "    //}\r\n" +
        "\r\n" +
        "    function GetRoles() {\r\n" +
        "        //$(\"form#EditServer #btnSave\").attr('disabled', 'disabled');\r\n" +
        "        //$(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "        var url = \"");
        // The roles URL is the GetRolesForEditServer action on Roles, with the model's ServerId
        // and RolesType written straight into the query string as serverId and roleType.
        Write(Url.Action("GetRolesForEditServer", "Roles"));
        WriteLiteral("?serverId=");
        
        #line 109 "..\..\Views\Servers\EditServer.cshtml"
                                                                Write(Model.ServerId);

        #line default
        #line hidden
        WriteLiteral("&roleType=");
        
        #line 109 "..\..\Views\Servers\EditServer.cshtml"
                                                                                 Write(Model.RolesType);

        #line default
        #line hidden
        // A response that is empty after removing all whitespace counts as no roles. For example,
        // data of two spaces and a newline reduces to "", shows the localized no-roles message and
        // leaves rolesLoaded false. Any other response is inserted as HTML, and rolesLoaded is set
        // to true.
        WriteLiteral("\";\r\n" +
        "        $.get(url, function(data, status, xhr) {\r\n" +
        "            if (data.toString().replace(/\\s/g, '') == \"\") {\r\n" +
        "                $('form#EditServer #divRoles').html(\"<p class=form-control-static>");
        
        #line 111 "..\..\Views\Servers\EditServer.cshtml"
                                                          Write(Localizer.T(Html, "add-server", "NoEnabledRolesFound"));

        #line default
        #line hidden
        WriteLiteral("</p>\");\r\n" +
        "                //if ($('form#EditServer #platform').val().toUpperCase() == \"WINDOWS\" || $('form#EditServer #platform').val().toUpperCase() == \"LINUX\")\r\n" +
        "                //{ $(\"form#EditServer #btnSave\").attr('disabled', 'disabled'); }\r\n" +
        "                //else\r\n" +
        "                //{ $(\"form#EditServer #btnSave\").removeAttr('disabled'); }\r\n" +
        "\r\n" +
        "                //$(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "            } else {\r\n" +
        "                $('form#EditServer #divRoles').html(data);\r\n" +
        "                ");
        WriteLiteral("\r\n" +
        "                $(\"form#EditServer #rolesLoaded\").val(true);\r\n" +
        "                //CheckboxesAction();\r\n" +
        "            }\r\n" +
        "        });\r\n" +
        "    }\r\n" +
        "\r\n" +
        "    function Connect() {\r\n" +
        "        var $validator = $(\"form#EditServer\").validate();\r\n" +
        "        if (!$validator.form())\r\n" +
        "            return false;\r\n" +
        "\r\n" +
        "        $(\"form#EditServer #btnConnect\").addClass(\"spinnerbg\");\r\n" +
        "        var buildNumber = \"\";\r\n" +
        "        var machineName = \"\";\r\n" +
        "        var errorCode = \"\";\r\n" +
        "        var isPrimaryServer = false;\r\n" +
        "        //var url = '");
        
        #line 157 "..\..\Views\Servers\EditServer.cshtml"
              Write(Url.Action("GetServerInfo", "Servers"));

        #line default
        #line hidden
        WriteLiteral("' + '?serverIp=' + \"");
        
        #line 157 "..\..\Views\Servers\EditServer.cshtml"
                                                                         Write(Model.ServerIp);

        #line default
        #line hidden
        WriteLiteral("\" + '&platform=' + \"");
        
        #line 157 "..\..\Views\Servers\EditServer.cshtml"
                                                                                                       Write(Model.Platform);

        #line default
        #line hidden
        WriteLiteral("\" + '&userName=' + $(\"form#EditServer #UserName\").val() + '&userPassword=' + $(\"form#EditServer #UserPassword\").val();\r\n" +
        "\r\n" +
        "        $.post(\"");
        
        #line 159 "..\..\Views\Servers\EditServer.cshtml"
          // Connect posts ServerIp and Platform from the model, the user name and password from
          // the fields, and the anti-forgery token to GetServerInfo on Servers. It returns false
          // without sending anything if form validation fails, and adds the spinnerbg class to
          // Connect while the call is pending.
          Write(Url.Action("GetServerInfo", "Servers"));

        #line default
        #line hidden
        WriteLiteral("\", {\r\n" +
        "            serverIp: \"");
        
        #line 160 "..\..\Views\Servers\EditServer.cshtml"
                  Write(Model.ServerIp);

        #line default
        #line hidden
        WriteLiteral("\", platform: \"");
        
        #line 160 "..\..\Views\Servers\EditServer.cshtml"
                                                     Write(Model.Platform);

        #line default
        #line hidden
        // Success needs both BuildNo and MachineName to be neither null nor empty. On success
        // IsPrimary and BuildNumber are stored, the save buttons are enabled, and Connect is
        // disabled until an input edit re-enables it. A reply with a build number but an empty
        // machine name falls to the failure branch.
        WriteLiteral("\", userName: $(\"form#EditServer #UserName\").val(), userPassword: $(\"form#EditServer #UserPassword\").val(),\r\n" +
        "            __RequestVerificationToken: $(\"form#EditServer input[name=__RequestVerificationToken]\").val()\r\n" +
        "        }, function (data) {\r\n" +
        "\r\n" +
        "            buildNumber = data.BuildNo;\r\n" +
        "            machineName = data.MachineName;\r\n" +
        "            errorCode = data.ErrorCode;\r\n" +
        "            isPrimaryServer = data.IsPrimary;\r\n" +
        "            if (buildNumber != null && buildNumber != \"\" && machineName != null && machineName != \"\") {\r\n" +
        "                $(\"form#EditServer #IsPrimary\").val(isPrimaryServer);\r\n" +
        "                $(\"form#EditServer #btnSave\").removeAttr('disabled');\r\n" +
        "                $(\"form#EditServer #btnSaveEdit\").removeAttr('disabled');\r\n" +
        "                $(\"form#EditServer #btnConnect\").attr('disabled', 'disabled');\r\n" +
        "                $(\"form#EditServer #BuildNumber\").val(buildNumber);\r\n" +
        "                $.get(\"");
        
        #line 170 "..\..\Views\Servers\EditServer.cshtml"
                  // The result-message request carries success=true, the returned error code,
                  // closeDialogue=false and hideMsg=true. Its callback is empty, so the response
                  // body is not used on this page.
                  Write(Url.Action("RenderResultMessage", "ServerRoles"));

        #line default
        #line hidden
        // On failure Connect is enabled again, both save buttons are disabled and BuildNumber is
        // cleared, so a failed lookup never leaves a build number from an earlier success. The
        // result-message request is sent with success=false.
        WriteLiteral("?success=true&errorCode=\" + errorCode + \"&closeDialogue=false&hideMsg=true\", function () { });\r\n" +
        "            } else {\r\n" +
        "                $(\"form#EditServer #btnConnect\").removeAttr('disabled');\r\n" +
        "                $(\"form#EditServer #btnSave\").attr('disabled', 'disabled');\r\n" +
        "                $(\"form#EditServer #btnSaveEdit\").attr('disabled', 'disabled');\r\n" +
        "                $(\"form#EditServer #BuildNumber\").val(\"\");\r\n" +
        "                $.get(\"");
        
        #line 176 "..\..\Views\Servers\EditServer.cshtml"
                  Write(Url.Action("RenderResultMessage", "ServerRoles"));

        #line default
        #line hidden
        // spinnerbg is removed after either branch. UpdateHiddenFields runs on each submit: for
        // platforms other than WINDOWS and LINUX it empties BuildNumber and the credential fields
        // before posting. For WINDOWS and LINUX it changes nothing, so the values set by Connect
        // are submitted.
        WriteLiteral("?success=false&errorCode=\" + errorCode + \"&closeDialogue=false&hideMsg=true\", function () { });\r\n" +
        "            }\r\n" +
        "            $(\"form#EditServer #btnConnect\").removeClass(\"spinnerbg\");\r\n" +
        "        });\r\n" +
        "    }\r\n" +
        "\r\n" +
        "    function UpdateHiddenFields() {\r\n" +
        "        if ($('form#EditServer #platform').val().toUpperCase() != \"WINDOWS\" && $('form#EditServer #platform').val().toUpperCase() != \"LINUX\") {\r\n" +
        "            $(\"form#AddServer #IsPrimary\").val(false);\r\n" +
        "            $(\"form#EditServer #BuildNumber\").val(\"\");\r\n" +
        "            $(\"form#EditServer #UserName\").val(\"\");\r\n" +
        "            $(\"form#EditServer #UserPassword\").val(\"\");\r\n" +
        "        }\r\n" +
        "\r\n" +
        "    }\r\n" +
        "</script>\r\n" +
        "\r\n");
        }
    }
}

#pragma warning restore 1591
