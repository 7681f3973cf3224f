/*
 * Renders the settings form for a virtualization server role and the script that drives it.
 * Execute writes markup in document order, taking the platform, server IP, server id and role id
 * from ViewData and every field value from the VirtualizationServerRole model. The form posts
 * through AJAX, but its saved-value sections stay hidden until the client-side Connect function
 * gets a successful connection check. That check also fills the datastore and network comboboxes
 * from JSON calls. Editing any input marked buttonStateChanger disables Save and re-enables
 * Connect, so the user must connect again after changing connection details.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Helpers;
    using System.ComponentModel.DataAnnotations;
    
    #line 1 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    using BRARENEX.Web.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    using BRARENEX.Web.Controllers;
    
    #line default
    #line hidden
    using System.Web.Mvc.Html;
    using System.Linq.Expressions;
    
    #line 4 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    using BRARENEX.Web.Models.ServerRoles;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    /// <summary>
    /// Page class bound to the VirtualizationServerRole model, so Model inside Execute is that type
    /// and the strongly typed helpers (DropDownListFor, TextBoxFor, EditorFor) resolve their
    /// expressions against it.
    /// </summary>
    public class _Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerRoles.VirtualizationServerRole> {
        public _Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml() {
        }
        /// <summary>
        /// Casts the running application object to global_asax. The cast throws
        /// InvalidCastException if the application instance is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole response in one pass. The order of the Write and WriteLiteral calls is
        /// the order of the markup, so moving a call moves that element in the page.
        /// </summary>
        public override void Execute() {
            
            #line 12 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
  
    // Declared outside the form block because the script written after the form closes still reads
    // them. They stay empty strings until the form block assigns them from ViewData.
    string serverType = "";
    string ip = "";

            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            
            #line 16 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
   // Options for the AJAX form: it posts, calls Layout.Loading(true) before the request and
   // Layout.Loading(false) when the request completes, whether it succeeds or fails.
   var ajaxOpts = new AjaxOptions { HttpMethod = "Post", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);" }; 

            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            
            #line 17 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
             // The using block matters: disposing the form writes its closing tag, so everything
             // rendered inside the block is inside the form. The id VirtualizationServer is the
             // scope for every selector in the script below, so renaming it breaks Connect and the
             // key handlers.
             using (Ajax.BeginForm("SaveVirtualizationSettings", "ServerRoles", ajaxOpts, new { @class = "form-horizontal", Id = "VirtualizationServer", name = "VirtualizationServer" }))
            {
            
            #line default
            #line hidden
            
            #line 19 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           
                // Both values are HTML-encoded strings taken from ViewData. They feed the Browse
                // editors' BrowseModel and, after JavaScript string encoding, the serverIp
                // argument of each JSON call in the script.
                serverType = @Html.Encode(ViewData["platform"]);
                ip = @Html.Encode(ViewData["serverIP"]);
            
            #line default
            #line hidden
            
            #line 21 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Hidden fields carry the server and role identifiers back with the post. Their values
           // come from ViewData, not from the model.
           Write(Html.Hidden("serverId", (@Html.Encode(ViewData["serverId"]))));
            
            #line default
            #line hidden
            
            #line 22 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(Html.Hidden("roleId", (@Html.Encode(ViewData["roleId"]))));
            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Posts the model's internalNetworkEnabled flag back unchanged. The same flag decides
           // below whether the internal network combobox is rendered at all.
           Write(Html.Hidden("internalNetworkEnabled", Model.internalNetworkEnabled));
            
            #line default
            #line hidden
            
            #line 24 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Exposes the encoded server IP as a hidden input named ipHidden, so client code can
           // read it without a server round trip.
           Write(Html.Hidden("ipHidden", ip));
            
            #line default
            #line hidden
            
            #line 25 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(Html.Hidden("serverTypeHidden", Model.internalNetworkEnabled));
            
            #line default
            #line hidden
            
            #line 27 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
            Localizer.T(Html, "virtualization-server", "SaveSettings"); 
            
            #line default
            #line hidden
            WriteLiteral("    <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("       ");
            
            #line 29 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
  Write(Localizer.T(Html, "virtualization-server", "GeneralSettings"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n    </h3>\r\n");
            WriteLiteral("    <div");
            WriteLiteral(" id=\"ParentDivVirtualization\"");
            WriteLiteral(">\r\n        \r\n        <div");
            WriteLiteral(" class=\"WindowsVirtualServerOptions\"");
            WriteLiteral(">\r\n");
            
            #line 33 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
             
                // Goes false only when the model has no virtualization server types. Together with
                // ProviderEnabled, it decides whether the type dropdown is rendered disabled.
                bool allowUpdateMessage = true;
                
            
            #line default
            #line hidden
            
            #line 35 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                // Builds the type options. With the provider disabled, only the item matching
                // SelectedVirtualizationServerType is copied; the loop stops at the first match.
                // With the provider enabled, every item is copied. Example: types A and B,
                // selected "b", provider disabled gives a list holding only B, because the
                // comparison ignores case. If nothing matches, the list stays empty.
                List<SelectListItem> virtualizationTypes = new List<SelectListItem>();
                if (Model.VirtualizationServerTypes != null && Model.VirtualizationServerTypes.Any())
                {
                    foreach (SelectListItem item in Model.VirtualizationServerTypes)
                    {
                        // Tested on each iteration, although it does not change inside the loop;
                        // the branch only decides whether to filter or to copy everything.
                        if (!Model.ProviderEnabled)
                        {
                            // InvariantCultureIgnoreCase makes "B" match a stored "b", so
                            // differences in letter case between the catalogue and the saved
                            // selection do not drop the option.
                            if (string.Equals(item.Value, Model.SelectedVirtualizationServerType, StringComparison.InvariantCultureIgnoreCase))
                            {
                                virtualizationTypes.Add(new SelectListItem { Text = item.Text, Value = item.Value });
                                break;
                            }
                        }
                        else {
                            virtualizationTypes.Add(new SelectListItem { Text = item.Text, Value = item.Value });
                        }
                    }
                }
                else {
                    // A null or empty type list yields one placeholder option with value "0".
                    // Clearing allowUpdateMessage then forces the dropdown to render disabled,
                    // even when the provider is enabled.
                    allowUpdateMessage = false;
                    virtualizationTypes.Add(new SelectListItem { Text = "No virtualization provider found", Value = "0" });
                }
                // Two anonymous attribute objects, because MVC emits any disabled member as an
                // attribute whatever its value. Adding disabled only in the locked case is the
                // only way to get an enabled select. Browsers do not submit disabled controls, so
                // a locked dropdown posts no SelectedVirtualizationServerType.
                object htmlAttributes = new { @class = "form-control buttonStateChanger mandatory" };
                if (!Model.ProviderEnabled || !allowUpdateMessage)
                {
                    htmlAttributes = new { @class = "form-control buttonStateChanger mandatory", disabled = "true" };
                }
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("            ");
            
            #line 62 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
       // DropDownListFor marks as selected the option whose value equals the model's
       // SelectedVirtualizationServerType. The buttonStateChanger class ties a change here to the
       // script's Save/Connect toggling.
       Write(SharedHelpers.RenderFormRow(@Localizer.T(Html, "virtualization-server", "VirtualizationServerType"),
        @Html.DropDownListFor(m => m.SelectedVirtualizationServerType, virtualizationTypes, htmlAttributes)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n            <div");
            WriteLiteral(" class=\"hyperv allPossibleInstances\"");
            WriteLiteral(">\r\n");
            
            #line 64 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                 {
                    // Version options follow the same locking rule as the type list. With the
                    // provider disabled, only the saved Version appears and the select is
                    // disabled. With the provider enabled, both values 1 and 2 are offered.
                    object htmlAttributesVersion = new { @class = "form-control mandatory buttonStateChanger mandatory" };
                    List<SelectListItem> hyperVVersions = new List<SelectListItem>();
                    if (!Model.ProviderEnabled)
                    {
                        htmlAttributesVersion = new { @class = "form-control mandatory buttonStateChanger mandatory", disabled = "true" };
                     
                        
            
            #line default
            #line hidden
            
            #line 71 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                            // Example: Version 2 with the provider disabled yields one option
                            // "HyperVV2"/"2". Any Version other than 1 or 2 leaves the list empty,
                            // which renders a disabled select with no options.
                            if (Model.Version == 1)
                            {
                                hyperVVersions.Add(new SelectListItem { Text = "HyperVV1", Value = "1" });
                            }
                            else if (Model.Version == 2)
                            {
                                hyperVVersions.Add(new SelectListItem { Text = "HyperVV2", Value = "2" });
                            }
                        
            
            #line default
            #line hidden
            
            #line 77 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                            
                    }
                    else
                    {
                        // Enabled provider: both versions are listed in order 1, 2.
                        // DropDownListFor preselects the one equal to Model.Version.
                        hyperVVersions.Add(new SelectListItem { Text = "HyperVV1", Value = "1" });
                        hyperVVersions.Add(new SelectListItem { Text = "HyperVV2", Value = "2" });
                    }
                
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 83 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Rendered inside the hyperv allPossibleInstances block. The script's Connect reads
           // this select by id Version and sends it as the version argument.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "HyperVServerVersion"),
            @Html.DropDownListFor(m => m.Version, hyperVVersions, htmlAttributesVersion)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            
            #line 84 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                }
            
            #line default
            #line hidden
            // Closes the version block and the first WindowsVirtualServerOptions block before the
            // instance heading.
            WriteLiteral("            </div>\r\n        </div>\r\n        \r\n        <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("            ");
            
            #line 87 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
       Write(Localizer.T(Html, "virtualization-server", "AddVirtualizationServerInstance"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n        </h3>\r\n\r\n\r\n        <div");
            WriteLiteral(" class=\"hyperv allPossibleInstances\"");
            WriteLiteral(">\r\n");
            WriteLiteral("            ");
            
            #line 91 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
       // ServerName carries both mandatory and buttonStateChanger. An empty value fails Connect's
       // validate() call, and any edit sends the form back to the not-connected state.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ServerName"),
           Html.TextBoxFor(model => model.ServerName, new { @class = "form-control mandatory buttonStateChanger" }),Html.ValidationMessageFor(model => model.ServerName)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n        </div>\r\n        <div");
            WriteLiteral(" class=\"WindowsVirtualServerOptions\"");
            WriteLiteral(">\r\n\r\n            <div");
            WriteLiteral(" class=\"vmware allPossibleInstances\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            
            #line 96 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // The API URL field sits in the vmware allPossibleInstances block. Connect reads it by
           // id ServerApiUrl and sends it with every JSON request, whichever type is selected.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ServerAPIURL")
               , Html.TextBoxFor(model => model.ServerApiUrl, new { @class = "form-control mandatory" }),Html.ValidationMessageFor(model => model.ServerApiUrl), false, "", "", "", "(e.g. https://VMware-Instance-IP/sdk)"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 97 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // FingerPrints has no buttonStateChanger class and passes null for the validation
           // message. Editing it therefore neither disables Save nor re-enables Connect.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "FingerPrint")
               , Html.TextBoxFor(model => model.FingerPrints, new { @class = "form-control" }), null, false, "", "", "", Localizer.T(Html, "virtualization-server", "HelpTextRepo")));
            
            #line default
            #line hidden
            WriteLiteral("\r\n            </div>\r\n");
            WriteLiteral("            ");
            
            #line 99 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
       // The login is sent as userName on the connection, datastore and network-switch requests,
       // so its id AdministratorLogin must stay in step with the script.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AdministratorLogin"),
        Html.TextBoxFor(model => model.AdministratorLogin, new { @class = "form-control mandatory buttonStateChanger" }), Html.ValidationMessageFor(model => model.AdministratorLogin)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("            ");
            
            #line 100 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
       // For EditorFor, the anonymous object is additionalViewData, not HTML attributes. Whether
       // its class and id reach the rendered input depends on the editor template. Connect reads
       // the value by id AdministratorPassword.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AdministratorPassword"),
        Html.EditorFor(model => model.AdministratorPassword, new { @class = "form-control mandatory", @id="buttonStateChanger" }), Html.ValidationMessageFor(model => model.AdministratorPassword)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n            <div");
            WriteLiteral(" class=\"form-group\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" class=\"col-sm-4\"");
            WriteLiteral(">\r\n                </div>\r\n                ");
            WriteLiteral("\r\n                <div");
            WriteLiteral(" class=\"col-sm-12\"");
            WriteLiteral(">\r\n                    <button");
            WriteLiteral(" type=\"button\"");
            WriteLiteral(" class=\"btn btn-primary pull-right\"");
            WriteLiteral(" name=\"connect\"");
            WriteLiteral(" id=\"connect\"");
            // type="button" keeps this from submitting the form. Clicking it runs the Connect
            // function defined in the script at the end of the page.
            WriteLiteral(" onclick=\"Connect();\"");
            WriteLiteral("><i");
            WriteLiteral(" class=\"fa fa-plug\"");
            WriteLiteral("></i>&nbsp;&nbsp;");
            
            #line 106 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                                                                                                                                                               Write(Localizer.T(Html, "virtualization-server", "ConnectServer"));
            
            #line default
            #line hidden
            WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n\r\n            <div");
            // Starts hidden. Connect shows it only after a successful connection check and hides
            // it again at the start of every attempt, so fields below are reachable only while a
            // connection is confirmed.
            WriteLiteral(" class=\"connected_successfully\"");
            WriteLiteral(" style=\"display: none\"");
            WriteLiteral(">\r\n                    \r\n                <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                    ");
            
            #line 111 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "virtualization-server", "VirtualizationServerInformation"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                </h3>\r\n                    \r\n                <div");
            WriteLiteral(" class=\"hyperv allPossibleInstances\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                    ");
            
            #line 114 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               // The Browse editor receives a BrowseModel holding the current path plus the IP and
               // platform read from ViewData, so browsing targets the selected server. SkipFiles
               // is true here, as for the other folder fields.
               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualMachineRootPath"),
                Html.EditorFor(model => model.VirtualMachineRootPath, "Browse", new { BrowseModel = new BrowseModel{
                    SelectedValue = Model.VirtualMachineRootPath,
                    Ip=ip,
                    ServerType=serverType,
                    SkipFiles=true
                }, @class="mandatory"}), Html.ValidationMessageFor(model => model.VirtualMachineRootPath)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                </div>\r\n                <div");
            WriteLiteral(" class=\"vmware allPossibleInstances\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                    ");
            
            #line 122 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               // Url is "#" and no options are rendered server-side. The options come from
               // Connect's GetDataStores call, which preselects the entry whose DisplayName equals
               // the saved DataStoreName. SelValue turns a null name into "", so the helper never
               // receives null.
               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualMachineRootPath"),
                Html.Partial("AsyncCombobox", new AsyncComboboxModel{
                    Id = "DataStoreName",
                    Name = "DataStoreName",
                    Url="#",
                    SelValue = (!string.IsNullOrEmpty(Model.DataStoreName) ? Model.DataStoreName : ""),
                    CssClass="form-control mandatory"
                })));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                </div>\r\n");
            
            #line 131 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                 // The cache location row exists only when RepositoryManagement is true. Its
                 // BrowseModel sets no Ip or ServerType, unlike the other Browse fields on this
                 // page.
                 if (Model.RepositoryManagement)
                {
                    
            
            #line default
            #line hidden
            
            #line 133 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "CacheLocation"), 
                   Html.EditorFor(model => model.CacheLocation, "Browse", new { BrowseModel = new BrowseModel {
                        SelectedValue = Model.CacheLocation,
                        SkipFiles=true
                    }, @class="" }),null, false, "", "", "", Localizer.T(Html, "virtualization-server", "HelpTextRepo")));
            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                }
            
            #line default
            #line hidden
            WriteLiteral("\r\n                <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                    ");
            
            #line 137 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "virtualization-server", "NetworkInformation"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                </h3>\r\n                    \r\n");
            WriteLiteral("                ");
            
            #line 140 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Filled by Connect's GetVirtualizationNetworkSwitches call. The option whose Value
           // equals the saved ExternalNetworkName is preselected, and the visible text is each
           // switch's DisplayName.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ExternalNetworkName"),
                Html.Partial("AsyncCombobox", new AsyncComboboxModel{
                    Id = "ExternalNetworkName",
                    Name = "ExternalNetworkName",
                    Url="#",
                    SelValue = (!string.IsNullOrEmpty(Model.ExternalNetworkName) ? Model.ExternalNetworkName : ""),
                    CssClass="form-control mandatory"
                })));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 147 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // PreferredDns is mandatory while AlternateDns below is not. Both are
           // buttonStateChanger inputs, so editing either forces a reconnect before Save is
           // enabled again.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "PreferredDNS"),
            Html.TextBoxFor(model => model.PreferredDns, new { @class = "form-control buttonStateChanger mandatory" }),
            Html.ValidationMessageFor(model => model.PreferredDns)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 149 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AlternateDNS"),
            Html.TextBoxFor(model => model.AlternateDns, new { @class = "form-control buttonStateChanger" }),
            Html.ValidationMessageFor(model => model.AlternateDns)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                \r\n");
            
            #line 151 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                 // When internalNetworkEnabled is false, no InternalNetworkName element exists.
                 // The script's appends and class changes on that id then match nothing and do
                 // nothing.
                 if(Model.internalNetworkEnabled){
                
            
            #line default
            #line hidden
            
            #line 153 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "InternalNetworkName"),
                Html.Partial("AsyncCombobox", new AsyncComboboxModel{
                    Id = "InternalNetworkName",
                    Name = "InternalNetworkName",
                    Url="#",
                    SelValue = (!string.IsNullOrEmpty(Model.InternalNetworkName) ? Model.InternalNetworkName : ""),
                    CssClass="form-control mandatory"
                })));
            
            #line default
            #line hidden
            
            #line 158 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                }
            
            #line default
            #line hidden
            WriteLiteral("                \r\n                <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                    ");
            
            #line 160 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "virtualization-server", "Thresholds"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                </h3>\r\n");
            WriteLiteral("                ");
            
            #line 162 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           // Numeric threshold inputs built by InputMaskHelper with "mandatory number" classes,
           // which makes each one required for Connect's validate() check. RAM and disk follow the
           // same pattern.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "CPUCores"), InputMaskHelper.NumberTextBoxFor(Html, model => model.CpuCoresThreshold, " mandatory number"), Html.ValidationMessageFor(model => model.CpuCoresThreshold), true));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 163 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "RamSize"), InputMaskHelper.NumberTextBoxFor(Html, model => model.RamThreshold, "mandatory number"), Html.ValidationMessageFor(model => model.RamThreshold), true));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                ");
            
            #line 164 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualHardDiskSize"), InputMaskHelper.NumberTextBoxFor(Html, model => model.HardDriveThreshold, " mandatory number"), Html.ValidationMessageFor(model => model.HardDriveThreshold), true));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                \r\n                <div");
            WriteLiteral(" class=\"hyperv allPossibleInstances\"");
            WriteLiteral(">\r\n                        \r\n                    <h3");
            WriteLiteral(" class=\"section-heading\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                        ");
            
            #line 168 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                   Write(Localizer.T(Html, "virtualization-server", "BandwidthManagement"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n                    </h3>\r\n");
            WriteLiteral("                    ");
            
            #line 170 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
               // MVC renders data_dependents as data-dependents="BandwidthEnabled". The class
               // superior is what the script binds Servers.ShowHideFields to, both on load and on
               // change. The dependent block below carries the matching class
               // dependent-on-BandwidthEnabled.
               Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "virtualization-server", "EnableBandwidth"), Html.CheckBox("BandwidthManagement", Model.BandwidthManagement, new { @class = "superior", data_dependents = "BandwidthEnabled" })));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("\r\n                    <div");
            WriteLiteral(" class=\"dependent-on-BandwidthEnabled\"");
            WriteLiteral(">\r\n");
            
            #line 173 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                        
                        // The bandwidth tool list is fixed to one option with value "0", so the
                        // dropdown can only post "0" for BandwidthTools.
                        List<SelectListItem> bandwidthTools = new List<SelectListItem>();
                        
            
            #line default
            #line hidden
            
            #line 175 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                         bandwidthTools.Add(new SelectListItem { Text = "Hyper-V Bandwidth Meter", Value = "0" });
                    
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                        ");
            
            #line 177 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthTools"),
                    Html.DropDownListFor(m => m.BandwidthTools, bandwidthTools, new { @class = "form-control mandatory" }),
                    null, false, "", "", "", "http://www.hoststools.com"));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                        ");
            
            #line 179 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                   // The parser path is the one Browse field with SkipFiles false, while the log
                   // and report folders set it true. Its placeholder shows an executable path
                   // rather than a folder.
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthParserPath"),
                    Html.EditorFor(model => model.BandwidthParserPath, "Browse", new { BrowseModel = new BrowseModel{
                        SelectedValue = Model.BandwidthParserPath,
                        Ip=ip,
                        ServerType=serverType,
                        SkipFiles=false
                    }, @class="mandatory", Placeholder="(e.g. C:\\Program Files\\BwHyperV\\ParserCMD.exe)"}), Html.ValidationMessageFor(model => model.BandwidthParserPath)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                        ");
            
            #line 181 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthLogFolder"),
                    Html.EditorFor(model => model.BandwidthLogFolder, "Browse", new { BrowseModel = new BrowseModel{
                        SelectedValue = Model.BandwidthLogFolder,
                        Ip=ip,
                        ServerType=serverType,
                        SkipFiles=true
                    }, @class="mandatory", Placeholder="(e.g. C:\\Program Files\\BwHyperV\\Logs)"}), Html.ValidationMessageFor(model => model.BandwidthLogFolder)));
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            WriteLiteral("                        ");
            
            #line 183 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthReportFolder"),
                    Html.EditorFor(model => model.BandwidthReportFolder, "Browse", new { BrowseModel = new BrowseModel{
                        SelectedValue = Model.BandwidthReportFolder,
                        Ip=ip,
                        ServerType=serverType,
                        SkipFiles=true
                    }, @class="mandatory", Placeholder="(e.g. C:\\Program Files\\BwHyperV\\Reports)"}), Html.ValidationMessageFor(model => model.BandwidthReportFolder)));
            
            #line default
            #line hidden
            // Closes the bandwidth, hyperv, connected_successfully and options blocks before the
            // footer.
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r" +
                    "\n\r\n        ");
            WriteLiteral("\r\n\r\n    </div>\r\n");
            WriteLiteral("    <div");
            // The dashed divider carries connected_successfully but has no inline display:none, so
            // it shows on load. Connect's hide() on that class hides it when a connection attempt
            // starts.
            WriteLiteral(" class=\"hr-line-dashed connected_successfully\"");
            WriteLiteral("></div>\r\n");
            WriteLiteral("    <div");
            WriteLiteral(" class=\"form-group connected_successfully\"");
            WriteLiteral(" style=\"display: none\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
            WriteLiteral(">\r\n            <button");
            // The only submit control. It stays hidden until a connection succeeds, and
            // Servers.RemoveVirtualizationExtraValues runs on click before the AJAX form posts.
            WriteLiteral(" type=\"submit\"");
            WriteLiteral(" name=\"btnSave\"");
            WriteLiteral(" id=\"SaveSettings\"");
            WriteLiteral(" onclick=\"Servers.RemoveVirtualizationExtraValues();\"");
            WriteLiteral(" class=\"btn btn-primary\"");
            WriteLiteral("><i");
            WriteLiteral(" class=\"fa fa-floppy-o\"");
            WriteLiteral("></i>&nbsp;&nbsp;");
            
            #line 209 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                                                                                                                                                                                                                                          Write(Localizer.T(Html, "add-message", "Save"));
            
            #line default
            #line hidden
            WriteLiteral("</button>\r\n            <button");
            WriteLiteral(" type=\"button\"");
            WriteLiteral(" class=\"btn btn-white\"");
            // Cancel closes the dialog through Layout.CloseModelDialog without posting anything.
            WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");
            WriteLiteral("><i");
            WriteLiteral(" class=\"fa fa-ban\"");
            WriteLiteral("></i>&nbsp;&nbsp;");
            
            #line 210 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                                                                                                                                                                                Write(Localizer.T(Html, "add-message", "Cancel"));
            
            #line default
            #line hidden
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
            
            #line 213 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
}
            
            #line default
            #line hidden
            // Pressing Enter anywhere in the form clicks Connect while Connect is enabled, and
            // blocks submission. If Connect is disabled and Save is also disabled, Enter is
            // swallowed; otherwise Enter submits. Input events on buttonStateChanger fields
            // disable Save and enable Connect. Connect hides the connected sections, stops when
            // jQuery validation fails, shows spinners, empties the three comboboxes, collects the
            // connection fields by id and calls CheckVirtualizationServerConnection.
            WriteLiteral("\r\n<script>\r\n\r\n    Layout.ApplyIpMask();\r\n    $(\'form#VirtualizationServer\').on(\'keyup" +
                    " keypress\', function (e) {\r\n        var code = e.keyCode || e.which;\r\n     " +
                    "   if (code == 13) {\r\n            var isConnectDisabled = $(\"form#Virtualiz" +
                    "ationServer #connect\").is(\':disabled\');\r\n            var isSaverDisabled = $(\"f" +
                    "orm#VirtualizationServer #SaveSettings\").is(\':disabled\');\r\n            if (!isCo" +
                    "nnectDisabled) {\r\n                $(\"form#VirtualizationServer #connect\").t" +
                    "rigger(\"click\");\r\n                e.preventDefault();\r\n                retur" +
                    "n false;\r\n            } else {\r\n                if (isSaverDisabled) {\r\n    " +
                    "                e.preventDefault();\r\n                    return false;\r\n     " +
                    "           }\r\n            }\r\n        }\r\n    });\r\n    $(\'form#Virtualization" +
                    "Server .buttonStateChanger\').on(\'input\', function (e) {\r\n        $(\"form#Vir" +
                    "tualizationServer #SaveSettings\").attr(\'disabled\', \'disabled\');\r\n        $(\"for" +
                    "m#VirtualizationServer #connect\").removeAttr(\'disabled\');\r\n    });\r\n\r\n    func" +
                    "tion Connect() {\r\n\r\n        $(\'form#VirtualizationServer .connected_successfu" +
                    "lly\').hide();\r\n        var $validator = $(\"form#VirtualizationServer\").validate()" +
                    ";\r\n        if (!$validator.form())\r\n            return false;\r\n\r\n        $(\"fo" +
                    "rm#VirtualizationServer #connect\").addClass(\"spinnerbg\");\r\n        $(\'form#Vir" +
                    "tualizationServer #ExternalNetworkName\').empty();\r\n        $(\'form#Virtualizat" +
                    "ionServer #InternalNetworkName\').empty();\r\n        $(\'form#VirtualizationServer" +
                    " #DataStoreName\').empty();\r\n        $(\"form#VirtualizationServer #ExternalNetwo" +
                    "rkName\").addClass(\"spinnerbg\");\r\n        $(\"form#VirtualizationServer #Internal" +
                    "NetworkName\").addClass(\"spinnerbg\");\r\n        $(\"form#VirtualizationServer #Dat" +
                    "aStoreName\").addClass(\"spinnerbg\");\r\n\r\n        var virtualizationServerName = $" +
                    "(\'form#VirtualizationServer #ServerName\').val();\r\n        var vmServerType = $(" +
                    "\'form#VirtualizationServer #SelectedVirtualizationServerType\').val();\r\n        " +
                    "var version = $(\'form#VirtualizationServer #Version\').val();\r\n        var user" +
                    "Name = $(\'form#VirtualizationServer #AdministratorLogin\').val();\r\n        var u" +
                    "serPassword = $(\'form#VirtualizationServer #AdministratorPassword\').val();\r\n    " +
                    "    var serverApiUrl = $(\'form#VirtualizationServer #ServerApiUrl\').val();\r\n   " +
                    "     var isConnected = \"\";\r\n        var errorCode = \"\";\r\n        var url = Com" +
                    "mon.MakeUrl(\"VirtualizationServer/CheckVirtualizationServerConnection\");\r\n\r\n     " +
                    "   $.getJSON(url, {\r\n            serverIp: \'");
            // JavaScriptStringEncode escapes quotes and backslashes, so the IP cannot end the
            // single-quoted literal early. Html.Raw stops the escaped text from being HTML-encoded
            // a second time.
            Write(Html.Raw(HttpUtility.JavaScriptStringEncode(ip)));
            // Success needs data.isConnected to be the string "true"; under loose equality the
            // boolean true is not equal to "true". On success, Save is enabled, Connect disabled,
            // and the datastore and switch requests start in parallel, with no order between them.
            // On failure, RenderResultMessage is fetched with the error code. Connect's spinner is
            // removed in both cases, before the follow-up requests finish.
            WriteLiteral(@"',
            virtualizationServerName: virtualizationServerName,
            vmServerType: vmServerType,
            version: version,
            userName: userName,
            userPassword: userPassword,
            serverApiUrl: serverApiUrl
        }, function (data) {
            isConnected = data.isConnected;
            errorCode = data.ErrorCode;
            if (isConnected != null && isConnected != """" && isConnected == ""true"") {
                Layout.HidePopupStatusMsg();
                $('form#VirtualizationServer .connected_successfully').show();
                $(""form#VirtualizationServer #SaveSettings"").removeAttr('disabled');
                $(""form#VirtualizationServer #connect"").attr('disabled', 'disabled');

                var dataStores = Common.MakeUrl(""VirtualizationServer/GetDataStores"");
                $.getJSON(dataStores, {
                    serverIp: '");
            
            #line 269 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                         Write(Html.Raw(HttpUtility.JavaScriptStringEncode(ip)));
            
            #line default
            #line hidden
            WriteLiteral(@"',
                    virtualizationServerName: virtualizationServerName,
                    vmServerType: vmServerType,
                    version: version,
                    userName: userName,
                    userPassword: userPassword,
                    serverApiUrl: serverApiUrl
                },function (data) {
                    $(data.Data).each(function () {
                            var option = $('<option />');
                            if (""");
            
            #line 279 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                              // The saved datastore name is escaped into a double-quoted literal
                              // and compared with each item's DisplayName. DisplayName is used for
                              // both the option value and its text, so the posted DataStoreName is
                              // a display name.
                              Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Model.DataStoreName)));
            
            #line default
            #line hidden
            WriteLiteral(@""" == this.DisplayName) {
                                option.attr('Selected', 'selected');
                            }

                            option.attr('value', this.DisplayName).text(this.DisplayName);
                            $('form#VirtualizationServer #DataStoreName').append(option);
                        }
                    );
                    $(""form#VirtualizationServer #DataStoreName"").removeClass(""spinnerbg"");
                });

                var virtualSwitchesUrl = Common.MakeUrl(""VirtualizationServer/GetVirtualizationNetworkSwitches"");
                $.getJSON(virtualSwitchesUrl, {
                    serverIp: '");
            
            #line 294 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                         Write(Html.Raw(HttpUtility.JavaScriptStringEncode(ip)));
            
            #line default
            #line hidden
            WriteLiteral(@"',
                    virtualizationServerName: virtualizationServerName,
                    vmServerType: vmServerType,
                    version: version,
                    userName: userName,
                    userPassword: userPassword,
                    serverApiUrl: serverApiUrl
                }, function (data) {

                    $(data.Data).each(function () {
                            var option = $('<option />');
                            if (""");
            
            #line 304 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                              // Each switch from the response is appended to both the external and
                              // the internal combobox. Both lists therefore hold the same
                              // switches, and each preselects the entry whose Value equals its own
                              // saved name.
                              Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Model.ExternalNetworkName)));
            
            #line default
            #line hidden
            WriteLiteral(@""" == this.Value) {
                                option.attr('Selected', 'selected');
                            }

                            option.attr('value', this.Value).text(this.DisplayName);
                            $('form#VirtualizationServer #ExternalNetworkName').append(option);
                            var option1 = $('<option />');
                            if (""");
            
            #line 310 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                              Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Model.InternalNetworkName)));
            
            #line default
            #line hidden
            WriteLiteral(@""" == this.Value) {
                                option1.attr('Selected', 'selected');
                            }

                            option1.attr('value', this.Value).text(this.DisplayName);
                            $('form#VirtualizationServer #InternalNetworkName').append(option1);
                        }
                    );
                    $(""form#VirtualizationServer #ExternalNetworkName"").removeClass(""spinnerbg"");
                    $(""form#VirtualizationServer #InternalNetworkName"").removeClass(""spinnerbg"");
                });
            } else {
                $.get(""/ServerRoles/RenderResultMessage?success=false&errorCode="" + errorCode + ""&closeDialogue=false&hideMsg=true"", function () { });
                $(""form#VirtualizationServer #DataStoreName"").removeClass(""spinnerbg"");
                $(""form#VirtualizationServer #ExternalNetworkName"").removeClass(""spinnerbg"");
                $(""form#VirtualizationServer #InternalNetworkName"").removeClass(""spinnerbg"");
            }
            $(""form#VirtualizationServer #connect"").removeClass(""spinnerbg"");
        });
    }

    $('form#VirtualizationServer .superior').each(Servers.ShowHideFields);
    $('form#VirtualizationServer .superior').change(Servers.ShowHideFields);
    //Servers.ShowHideVirtualizationServerElements(""");
            
            #line default
            #line hidden
            
            #line 373 "..\..\Views\ServerRoles\VirtualizationServerRoleSettings.cshtml"
                                             Write(Html.Raw(HttpUtility.JavaScriptStringEncode(serverType)));
            
            #line default
            #line hidden
            // ToggleValuesUponVirtualizationServerType runs once on load and again on every type
            // change. A type change also hides the connected sections, so the new type must pass
            // Connect before its settings show. The unobtrusive parse registers the form's
            // data-val rules, which Connect's validate() call relies on.
            WriteLiteral(@""");
    Servers.ToggleValuesUponVirtualizationServerType();

    // $('form#VirtualizationServer #SelectedVirtualizationServerType').change(Servers.ToggleValuesUponVirtualizationServerType);
    $('form#VirtualizationServer #SelectedVirtualizationServerType').change(function () {
        Servers.ToggleValuesUponVirtualizationServerType();
        $('form#VirtualizationServer .connected_successfully').hide();
    });

    $.validator.unobtrusive.parse('form#VirtualizationServer');

</script>

");
        }
    }
}
#pragma warning restore 1591
