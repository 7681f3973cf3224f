/*
 * Serves the settings dialogs for each role a managed server can carry, and applies the settings
 * posted back from them. Each Get action loads the role model through the servers client, stamps
 * it with the caller's platform and, for most roles, copies Status into ServerStatus, then renders
 * the role's partial view. Most Save actions validate the posted model and pick a PowerShell
 * script named "{0}_{1}.ps1" from OSType.Windows and a RoleTypeLabel. They run that script on the
 * server through the VM client, and for several roles store the settings through the servers
 * client once it succeeds. Save actions end by redirecting to RenderResultMessage with success,
 * error code and dialog flags in the query string. The two database instance actions test a
 * connection, add or remove the instance record and its linked server, record action history, and
 * answer with a JSON string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using Logger = NLog.Logger;


namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session data can be read but not written by these actions. ASP.NET lets read-only session
    /// requests from the same session run side by side rather than queueing behind each other.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ServerRolesController : BaseController
    {
        #region "Variables"

        /// <summary>
        /// Reads and writes role settings and server records, and gives the refusal text that
        /// RefusedFieldMessage falls back on.
        /// </summary>
        private readonly ServersServiceClient _serverClient;
        /// <summary>
        /// Used only by the database instance actions, to test a SQL connection and to list linked
        /// servers.
        /// </summary>
        private readonly DatabaseServiceClient _databaseClient;
        /// <summary>
        /// Runs PowerShell on the managed server by script name or by inline text. It also lists
        /// IIS sites, edits the site ini key, reads VM configuration and restarts the server.
        /// </summary>
        private readonly VmServiceClient _vmClient;
        /// <summary>
        /// A single NLog logger shared by every instance of the controller, named after this class.
        /// </summary>
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Passes the shared logger to ConfigActionManager.SaveActionHistory when add and remove
        /// actions are recorded.
        /// </summary>
        private static Logger Logger { get { return logger; } }

        #endregion Variables

        /// <summary>
        /// MVC builds a new controller for each request by default, so each request gets its own
        /// three service clients.
        /// </summary>
        public ServerRolesController()
        {
            // Created here rather than injected, so every action talks to the concrete service
            // clients.
            _serverClient = new ServersServiceClient();
            _databaseClient = new DatabaseServiceClient();
            _vmClient=new VmServiceClient();
        }

        #region "Server Roles"
        #region "Server Roles Settings"

        /// <summary>
        /// Get web settings.
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetWebServerRoleSettings(int serverId, int roleId, string platform)
        {
            // A null role is passed on to the view unchanged; only a found role is adjusted below.
            var role = _serverClient.GetWebServerRoleSettings(serverId, roleId);

            if (role != null)
            {
                // A stored port of zero counts as unset and is replaced by the port CommonHelper
                // derives from WebBinding; a non-zero port is kept as stored.
                if (role.Port == 0) role.Port = CommonHelper.GetBindingPortNumber(role.WebBinding);
                role.Platform = platform;
            }
            // The three ids are placed in ViewData whether or not a role came back, so the view
            // gets them even with a null model.
            ViewData["serverId"] = serverId;
            ViewData["roleId"] = roleId;
            ViewData["platform"] = platform;
            return PartialView("WebServerRoleSettings", role);
        }

        /// <summary>
        /// Get dns settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetDnsServerRoleSettings(int serverId, int roleId, string platform)
        {
            // Unlike the web dialog, the DNS dialog puts nothing in ViewData; the view gets only
            // the model.
            var role = _serverClient.GetDnsServerRoleSettings(serverId, roleId);

            if (role != null)
            {
                // ServerStatus is filled from the model's own Status. The DNS, database, mail,
                // SharePoint, Exchange, Skype, directory, MsOnline and Amazon getters all make
                // this same copy.
                role.ServerStatus = role.Status;
                role.Platform = platform;
            }

            // These role views are named under the ServerRoles folder, while the web and
            // virtualization dialogs use a bare view name.
            return PartialView("ServerRoles/DnsServerRole", role);
        }

        /// <summary>
        /// Get sql server settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetDatabaseServerRoleSettings(int serverId, int roleId, string platform)
        {
            // Same shape as the DNS getter, only with the database role's settings and view.
            var role = _serverClient.GetDatabaseServerRoleSettings(serverId, roleId);

            if (role != null)
            {
                // Copied only when the role was found; a null model reaches the view as null.
                role.ServerStatus = role.Status;
                role.Platform = platform;
            }

            // Renders the database role partial; no ViewData is set for it.
            return PartialView("ServerRoles/DatabaseServerRole", role);
        }

        /// <summary>
        /// Get mail settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetMailServerRoleSettings(int serverId, int roleId, string platform)
        {
            // Mail settings are read by server and role id, like every other getter here.
            var role = _serverClient.GetMailServerRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.Platform = platform;
                role.ServerStatus = role.Status;
            }
            // The model may be null here when the servers client found nothing.
            return PartialView("ServerRoles/MailServerRole", role);
        }

        /// <summary>
        /// Get sharepoint settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetSharepointServerRoleSettings(int serverId, int roleId, string platform)
        {
            // SharePoint settings, handled the same way as mail.
            var role = _serverClient.GetSharepointServerRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.Platform = platform;
                role.ServerStatus = role.Status;
            }
            // The view name spells SharePoint with a capital P, unlike the action name.
            return PartialView("ServerRoles/SharePointServerRole", role);
        }

        /// <summary>
        /// Get virtualization settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetVirtualizationServerRoleSettings(int serverId, int roleId, string platform)
        {
            // Only the virtualization and web getters also fill ViewData, and only this one makes
            // a second service call.
            var role = _serverClient.GetVirtualizationServerRoleSettings(serverId, roleId);
            if (role != null)
            {
                // Stamped with the caller's platform; the type list built next is marked with the
                // role's stored selection.
                role.Platform = platform;
                // the provider types the back end serves (its VirtualizationFactory gives Hyper-V)
                role.VirtualizationServerTypes = new SelectList(new[] { new SelectListItem { Text = "Hyper-V", Value = "hyperv" } }, "Value", "Text", role.SelectedVirtualizationServerType);
            }
            // Set even when no role came back, like in the web getter.
            ViewData["serverId"] = serverId;
            ViewData["roleId"] = roleId;
            ViewData["platform"] = platform;
            // Costs an extra call to the servers client on every load; the server's IP goes to the
            // view through ViewData.
            ViewData["serverIP"] = _serverClient.GetServerIPByServerId(serverId);
            return PartialView("VirtualizationServerRoleSettings", role);
        }

        /// <summary>
        /// Get exchange settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetExchangeServerRoleSettings(int serverId, int roleId, string platform)
        {
            // Exchange settings, handled the same way as mail.
            var role = _serverClient.GetExchangeServerRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.Platform = platform;
                role.ServerStatus = role.Status;
            }
            // Renders the Exchange partial with the possibly null model.
            return PartialView("ServerRoles/ExchangeServerRole", role);
        }

        /// <summary>
        /// Get skype for business settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetSkypeForBusinessRoleSettings(int serverId, int roleId, string platform)
        {
            // The action name says SkypeForBusiness, but it calls GetSkypeServerRoleSettings and
            // renders SkypeServerRole.
            var role = _serverClient.GetSkypeServerRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.Platform = platform;
                role.ServerStatus = role.Status;
            }
            // Renders the Skype partial with the possibly null model.
            return PartialView("ServerRoles/SkypeServerRole", role);
        }

        /// <summary>
        /// Get active directory
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetActiveDirectoryRoleSettings(int serverId, int roleId, string platform)
        {
            // Active Directory settings, handled the same way as DNS.
            var role = _serverClient.GetActiveDirectoryRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.ServerStatus = role.Status;
                role.Platform = platform;
            }
            // Renders the directory partial with the possibly null model.
            return PartialView("ServerRoles/ActiveDirectoryRole", role);
        }

        /// <summary>
        /// Get MsOnline settings
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public ActionResult GetMsOnlineRoleSettings(int serverId, int roleId, string platform)
        {
            // MsOnline settings are shown in the Office365ServerRole view; SaveOffice365Settings
            // takes them back.
            var role = _serverClient.GetMsOnlineRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.ServerStatus = role.Status;
                role.Platform = platform;
            }
            // The view is named for Office 365, not for MsOnline.
            return PartialView("ServerRoles/Office365ServerRole", role);
        }

        /// <summary>
        /// Amazon settings are loaded and stamped like the other roles;
        /// SaveAmazonServerRoleSettings takes them back.
        /// </summary>
        public ActionResult GetAmazonRoleSettings(int serverId, int roleId, string platform)
        {
            var role = _serverClient.GetAmazonRoleSettings(serverId, roleId);
            if (role != null)
            {
                role.ServerStatus = role.Status;
                role.Platform = platform;
            }
            // Renders the Amazon partial with the possibly null model.
            return PartialView("ServerRoles/AmazonServerRole", role);
        }

        /// <summary>
        /// Save web settings.
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveWebSettings(WebServerRole roleModel)
        {
            // Assigned in the GIS-only branch; every path still answers with a redirect rather
            // than with this value.
            ActionOutput output = null;

            // the form shows only its platform's fields (a Linux server's configuration and PID files, the PHP paths of
            // a listed PHP): a required field it did not post is not asked for
            foreach (var key in ModelState.Where(s => s.Value.Value == null).Select(s => s.Key).ToList())
                ModelState.Remove(key);
            // Checked only after the unposted keys were dropped, so only the fields the form
            // actually sent can make the model invalid.
            if (ModelState.IsValid)
            {
                // a field posted empty is bound as null; the addresses, host names and bindings are read as text below
                roleModel.IPAddress = roleModel.IPAddress ?? string.Empty;
                // Like IPAddress, a null host name becomes empty so the Contains and Split calls
                // below run on text.
                roleModel.HostName = roleModel.HostName ?? string.Empty;
                // A null binding becomes empty for the same reason.
                roleModel.WebBinding = roleModel.WebBinding ?? string.Empty;
                // string.Format with no arguments returns the literal, so this is the fixed GIS
                // site root.
                string gisWebSitePath = string.Format(@"C:\inetpub\wwwroot");
                // The Win site path is the assembly path plus the HcWin folder, with a trailing
                // backslash so the version file name can be appended directly.
                string winWebSitePath = string.Format(@"{0}\{1}\", WebConfiguration.GetAssemblyPath(), AssemblyConstants.HcWin);

                // The VM configuration decides whether the two file checks treat the server as a
                // cloud server.
                var config = _vmClient.GetVirtualMachineConfigurationDetails(roleModel.ServerId);
                // Any ProjectConfigId above zero marks a cloud server; zero or less does not.
                bool isCloudServer = config.ProjectConfigId > 0; 
                // Checks for the GIS version file under the GIS root over FTP, passing false where
                // the SMB check below passes true.
                bool isGisFileExists = FileTransferManager.CheckFileExists(gisWebSitePath + ApplicationConstants.GisVersionFileName, false, FileTransferProtocol.Ftp, 60000, isCloudServer);
                // Checks for the Win version file under the Win site path over SMB.
                bool isLegacyFileExists = FileTransferManager.CheckFileExists(winWebSitePath + ApplicationConstants.WinVersionFileName, true, FileTransferProtocol.Smb, 60000, isCloudServer);
                // The "--" entry and GisOnly are always added; All is added further on only when
                // the posted type is GisOnly.
                Dictionary<string, string> dicWebAppTypes = new Dictionary<string, string>();
                dicWebAppTypes.Add("--", "--");
                // Dictionary.Add throws on a duplicate key, so the entries must stay distinct.
                dicWebAppTypes.Add(WinWebApplicationTypeName.GisOnly, WinWebApplicationTypeName.GisOnly);

                // Holds the IPAddress entries, and is set only when the field contains a comma.
                // Example: "a,,b" splits to a, "", b, and dropping empty items leaves [a, b].
                IList<string> garvaren = null;

                // Host names are split the same way and left null when the field has no comma.
                IList<string> hostNames = null;

                // Bindings are split the same way and left null when the field has no comma.
                IList<string> bindings = null;

                // A single value without a comma leaves the list null; the GIS-only branch later
                // wraps the field itself into a one-item list.
                if (roleModel.IPAddress.Contains(",")) {
                    garvaren = roleModel.IPAddress.Split(',').ToList();
                    garvaren = garvaren.Where(x => !string.IsNullOrEmpty(x)).ToList();
                }
                if (roleModel.HostName.Contains(",")) {
                    hostNames = roleModel.HostName.Split(',').ToList();
                    hostNames = hostNames.Where(x => !string.IsNullOrEmpty(x)).ToList();
                }
                if (roleModel.WebBinding.Contains(",")) {
                    bindings = roleModel.WebBinding.Split(',').ToList();
                    bindings = bindings.Where(x => !string.IsNullOrEmpty(x)).ToList();
                }
                // A GIS-only post also offers All in the type dictionary.
                if (roleModel.WebAppType == WinWebApplicationTypeName.GisOnly)
                    dicWebAppTypes.Add(WinWebApplicationTypeName.All, WinWebApplicationTypeName.All);

                // For type All, pipes become commas: "a|b" becomes "a,b". The lists above were
                // already split from the text before this replacement.
                if (roleModel.WebAppType == WinWebApplicationTypeName.All) {
                    // Logs the host name as posted, before any pipe replacement.
                    logger.Info("x1:" + roleModel.HostName);
                    // Every pipe in the address field is replaced, while the host field is changed
                    // only when it holds one.
                    roleModel.IPAddress = roleModel.IPAddress.Replace("|", ",");
                    if (roleModel.HostName.Contains("|"))
                        roleModel.HostName = roleModel.HostName.Replace("|", ",");
                }

                // A leading comma is dropped: ",a,b" becomes "a,b".
                if (roleModel.IPAddress.IndexOf(",") == 0)
                    roleModel.IPAddress = roleModel.IPAddress.Substring((roleModel.IPAddress.IndexOf(",") + 1));

                // The address is cut at its first comma when that comma is past index 1: "ab,c"
                // becomes "ab". A comma at index 1, as in "a,b", is kept because the test is
                // strictly greater than 1.
                if (roleModel.IPAddress.IndexOf(",") > 1)
                    roleModel.IPAddress = roleModel.IPAddress.Remove(roleModel.IPAddress.IndexOf(","));

                // The GIS-only branch always ends in a redirect, so only other web app types reach
                // the overwrite and domain calls further down.
                if (roleModel.WebAppType == WinWebApplicationTypeName.GisOnly) {
                    //GIS ONLY
                    if (roleModel != null) {
                        // The site's ini key is rewritten only when the address or host field
                        // posted more than one comma-separated value.
                        if ((garvaren != null && garvaren.Count > 0) || (hostNames != null && hostNames.Count > 0)) {
                            logger.Info("x"+roleModel.HostName);
                            // A host name that is empty or "-" turns off AddToHostFile on the
                            // model.
                            if ((roleModel.HostName == "") || (roleModel.HostName == "-") || (roleModel.HostName == null)) {
                                logger.Info("x2"+roleModel.HostName);
                                roleModel.AddToHostFile = false;
                            }
                            // Logs the host name again, before the lists are filled in and quoted.
                            logger.Info("x3"+roleModel.HostName);
                            // Any list still null becomes a one-item list of its field. IPAddress
                            // by now holds only its first entry.
                            garvaren = garvaren ?? new List<string> { roleModel.IPAddress };
                            hostNames = hostNames ?? new List<string> { roleModel.HostName };
                            bindings = bindings ?? new List<string> { roleModel.WebBinding };
                            // Both log lines carry the same label: the first counts addresses and
                            // the second counts host names.
                            logger.Info("host name count" + garvaren.Count);
                            logger.Info("host name count" + hostNames.Count);
                            logger.Info("x string"+String.Join(",", garvaren));
                            // Quotes every address and joins them: [a, b] gives "a","b", with no
                            // trailing comma.
                            string quotedString = '"' + String.Join("\",\"", garvaren) + '"';
                            logger.Info("oppppp" + quotedString);

                            string hostquotedString = "";

                            // Each host name is written quoted and followed by a comma, and "-" is
                            // written as a quoted space. Example: [h1, -] gives "h1"," ", with the
                            // trailing comma kept.
                            foreach (string item in hostNames) {
                                if (item == "-") {
                                    hostquotedString += '"' + " " + '"' + ",";
                                } else {
                                    hostquotedString += '"' + item + '"' + ",";
                                }
                            }

                            logger.Info("x = hostquotedString = " + hostquotedString);

                            string bindingquotedString = "";

                            // Bindings are quoted the same way as host names, with "-" as a quoted
                            // space and a trailing comma.
                            foreach (string item in bindings) {
                                if (item == "-") {
                                    bindingquotedString += '"' + " " + '"' + ",";
                                } else {
                                    bindingquotedString += '"' + item + '"' + ",";
                                }
                            }

                            logger.Info("x = bindingquotedString = " + bindingquotedString);

                            // Sends the site name and the three quoted lists for the ini edit. Its
                            // answer is not checked, and the redirect below does not depend on it.
                            var keyout = _vmClient.EditWebSiteKeyInIniFile(roleModel.ServerId, roleModel.WebSiteName, quotedString, hostquotedString, bindingquotedString);
                        }
                        // With no host name, the branch answers success straight away without
                        // reshaping the names.
                        if (roleModel.HostName == "-" || roleModel.HostName == "" || roleModel.HostName == null) {
                            logger.Info("x8");
                            output = new ActionOutput() { Success = true, OutputList = roleModel };
                            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true, hideMsg = true });
                        } else {
                            // When the host field had no comma, the list is the field alone.
                            hostNames = hostNames ?? new List<string> { roleModel.HostName };
                            // The first host name keeps only its text before the first dot:
                            // "h1.x.y" becomes "h1".
                            if (hostNames[0].Contains("."))
                                hostNames[0] = hostNames[0].Substring(0, hostNames[0].IndexOf("."));

                            if (hostNames.Count > 1) {
                                // Every later name first drops everything through its first dot,
                                // then is cut at the next dot found past index 1. Example:
                                // "a.bc.d" becomes "bc.d" and then "bc". A name with no dot is
                                // kept whole, since IndexOf gives -1 and Substring(0) returns the
                                // full text.
                                for (var i = 1; i < hostNames.Count; i++) {
                                    hostNames[i] = hostNames[i].Substring((hostNames[i].IndexOf(".") + 1));

                                    if (hostNames[i].IndexOf(".") > 1)
                                        hostNames[i] = hostNames[i].Remove(hostNames[i].IndexOf("."));
                                }
                            }
                            // The reshaped names are joined with commas into HostName and logged
                            // before the success redirect.
                            roleModel.HostName = String.Join(",", hostNames.ToList());
                            logger.Info("x9" + roleModel.HostName);
                            output = new ActionOutput() { Success = true, OutputList = roleModel };
                            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true, hideMsg = true });
                        }
                    }
                    // Answers failure with the server-unavailable code, keeping the dialog open.
                    output = new ActionOutput() { Success = false, OutputList = roleModel };
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = true });
                }
                // For types other than GIS-only, the site type is overwritten first. The server is
                // added to the domain only if that overwrite succeeded, and a false from either
                // step answers server-unavailable.
                var isOverWriteWebSiteSuccess = _serverClient.OverWriteWebSiteTypeToWin(roleModel);
                if (isOverWriteWebSiteSuccess)
                    isOverWriteWebSiteSuccess = _serverClient.AddWebServerTypeToDomain(roleModel);
                if (!isOverWriteWebSiteSuccess) {
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = true });
                }
                // Both steps succeeded: the dialog closes and the message is hidden.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true, hideMsg = true });
            }
            // a field the form asks for is missing: its message
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = true });
        }

        /// <summary>
        /// Save ftp settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveFtpSettings(FtpServerRole roleModel)
        {
            // Unlike the web and virtualization saves, unposted fields are not removed here, so
            // any required field left out makes the model invalid.
            if (ModelState.IsValid)
            {
                string ftpScriptToExecte = string.Empty;

                // CreateWorkspaceDirectoryAndFiles fills the maintenance object through ref; its
                // WorkSpace path goes to both the user model and the script.
                Maintenance maintenance = new Maintenance();
                MaintenanceAction.CreateWorkspaceDirectoryAndFiles(ref maintenance, roleModel.ServerId);

                // An AddSiteAction of "new" gives an Add user type; any other value gives
                // Associate. The user model travels only on the output object built after the
                // script runs.
                var userModel = new UserModel() { UserName = roleModel.DomainUserName, Password = roleModel.Password, Type = roleModel.AddSiteAction == "new" ? (int) ActionType.Add : (int) ActionType.Associate ,WorkSpacePath = maintenance.WorkSpace };
                // Lists the IIS sites under the FTP base directory so their names can be passed to
                // the script.
                IList<IISSite> serverSites = _vmClient.GetSiteNames(roleModel.ServerId, roleModel.FtpBaseDirectory);

                // Stays empty when no sites come back, and the script then receives an empty
                // string in that position.
                string existingHostFileContent = "";

                if (serverSites != null)
                    foreach (var item in serverSites) {

                        // Keeps the part of each site name before ":<port>:<site IP>". A name
                        // without that separator is kept whole, since Split returns it as the only
                        // segment.
                        string[] segments = item.SiteName.Split(new[] { ":" + roleModel.FtpPort + ":" + item.FtpIpAddress }, StringSplitOptions.None);

                        // The first name is prefixed with "@{ftpName} " and later names are
                        // appended after commas. Example: sites s1 and s2 give "@{ftpName} s1,s2".
                        if (existingHostFileContent == "") {
                            existingHostFileContent = "@{ftpName} " + segments[0] + "";
                        } else {
                            existingHostFileContent = existingHostFileContent + "," + segments[0];
                        }
                    }

                logger.Info("ho  " + existingHostFileContent);

                // Order matters here. The "new" and "existing" choices are made first, and a
                // non-empty URL page then overrides either one with the login-redirection script.
                // Each choice has an Active Directory form and a workgroup form.
                if (roleModel.AddSiteAction == "new")
                    ftpScriptToExecte = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Ftp): string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.FtpWorkGroup) ;

                if (roleModel.AddSiteAction == "existing")
                    ftpScriptToExecte = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.FtpSiteExistsOnServer) : string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.FtpWorkGroupSiteExistsOnServer) ;

                if (!string.IsNullOrEmpty(roleModel.URLPage))
                ftpScriptToExecte = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.FtpUrlPageLoginRedirection) : string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.FtpWorkGroupUrlPageLoginRedirection);

                // An AddSiteAction other than "new" or "existing" with no URL page leaves no
                // script, and the save answers Failed_to_execute_the_script.
                if (!string.IsNullOrEmpty(ftpScriptToExecte))
                {
                    logger.Debug("ftpScriptToExecte : " + ftpScriptToExecte);

                    string[] domain = roleModel.DomainUserName.Split('\\');
                    string domainName = null;

                    if (domain.Length == 2)
                        domainName = domain[0];

                    // An empty URL page or folder location is sent to the script as "-".
                    if (string.IsNullOrEmpty(roleModel.URLPage))
                        roleModel.URLPage = "-";

                    if (string.IsNullOrEmpty(roleModel.FileFolderLocation))
                        roleModel.FileFolderLocation = "-";

                    logger.Debug("Items : " + roleModel.AddSiteAction + roleModel.WebSite + roleModel.FileFolderLocation +
                    roleModel.FtpBaseDirectory + roleModel.URLPage + domainName + roleModel.DomainUserName + roleModel.FtpPort + "-" + "-");

                    // Thirteen positional arguments: action, site, folder, base directory, URL
                    // page, domain, user, port, logging flag, IP, workspace, existing site names
                    // and the host-file flag. The script reads them by position, so their order
                    // must match the script.
                    var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, ftpScriptToExecte, new[] { roleModel.AddSiteAction, roleModel.WebSite, roleModel.FileFolderLocation,
                roleModel.FtpBaseDirectory, roleModel.URLPage, domainName, roleModel.DomainUserName, roleModel.FtpPort.ToString(), roleModel.EnableLogging.ToString(), roleModel.IPAddress, maintenance.WorkSpace, existingHostFileContent, roleModel.AddToHostFile.ToString() });

                    // Success means the script answered the success code. ErrorCode starts as the
                    // description of Unknown_Error, and each check below swaps it for an error
                    // description when it contains that enum member's name.
                    var output = new ActionOutput { Success = runResult == CommonConstants.SuccessCode, OutputList = roleModel, ErrorCode = EnumHelper.GetEnumDescription(WindowsErrorType.Unknown_Error), Value = roleModel.ServerId, UserModel = userModel };

                    if (output.ErrorCode.Contains(WindowsErrorType.FTP_Site_already_Exists_Please_specify_another_name_.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.FTP_Site_already_Exists_Please_specify_another_name_);

                    if (output.ErrorCode.Contains(WindowsErrorType.File_Folder_path_already_in_use_by_another_FTP_site__Use_another_path_.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.File_Folder_path_already_in_use_by_another_FTP_site__Use_another_path_);

                    if (output.ErrorCode.Contains(WindowsErrorType.Specified_file_or_folder_not_available_on_server.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Specified_file_or_folder_not_available_on_server);

                    if (output.ErrorCode.Contains(WindowsErrorType.Specified_URL_Page_not_available_on_server.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Specified_URL_Page_not_available_on_server);

                    if (output.ErrorCode.Contains(WindowsErrorType.Specified_domain_user_does_not_exist.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Specified_domain_user_does_not_exist);

                    if (output.ErrorCode.Contains(WindowsErrorType.Specified_domain_user_to_FTP_site_association_has_already_been_created.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Specified_domain_user_to_FTP_site_association_has_already_been_created);

                    if (output.ErrorCode.Contains(WindowsErrorType.FTP_site_does_not_exist_on_server.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.FTP_site_does_not_exist_on_server);

                    if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_set_Anonymous_user_privileges.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_set_Anonymous_user_privileges);

                    if (output.ErrorCode.Contains(WindowsErrorType.Unknown_Error.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Unknown_Error);

                    if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_authenticate_using_given_credentials.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_authenticate_using_given_credentials);

                    if (output.ErrorCode.Contains(WindowsErrorType.FTP_Service_Not_Running_.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.FTP_Service_Not_Running_);

                    // The literal "Invalid param" is reported as the domain user not existing.
                    if (output.ErrorCode.Contains("Invalid param"))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Specified_domain_user_does_not_exist);

                    // The literal "HostFileExists" is reported as the host file property already
                    // existing.
                    if (output.ErrorCode.Contains("HostFileExists"))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Host_file_property_exists_with_given_name);

                    // The dialog closes only on success, and the message is never hidden for FTP.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = output.Success ? true : false, hideMsg = "false" });

                }

                // No script was chosen, so the answer is the script-failure description with the
                // dialog left open.
                var errorOutput = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_execute_the_script) };
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = errorOutput.Success, errorCode = errorOutput.ErrorCode, closeDialogue = errorOutput.Success ? true : false, hideMsg = "false" });
            }
            // An invalid model also answers the script-failure description rather than the refused
            // field's message.
            var outputItem = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_execute_the_script) };
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = outputItem.Success, errorCode = outputItem.ErrorCode, closeDialogue = outputItem.Success ? true : false, hideMsg = "false" });
        }

        /// <summary>
        /// Save Dns settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveDnsSettings(DnsServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                // The role type text decides whether the post is saved or answered with the client
                // DNS marker.
                string role = _serverClient.GetRoleTypesByRoleIdAndServerId(roleModel.RoleId, roleModel.ServerId);

                // A "(Client)" role saves nothing. It builds a provider list and redirects with
                // the marker "clientDns", keeping the dialog and message shown.
                if (role == "(Client)") {
                    Dictionary<string, string> dicDnsServerTypes = new Dictionary<string, string>();
                    dicDnsServerTypes.Add("--", "--");
                    // One entry per ProviderName value, keyed by provider description. Two values
                    // with the same description would make Dictionary.Add throw.
                    foreach (var providerName in (ProviderName[]) Enum.GetValues(typeof (ProviderName))) {
                        dicDnsServerTypes.Add(CommonHelper.GetProviderDescription(providerName), EnumHelper.GetEnumDescription(providerName));
                    }
                    var output = new ActionOutput() { Success = true, OutputList = dicDnsServerTypes, Value = roleModel.ServerId };
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = "clientDns", closeDialogue = false, hideMsg = false });
                } else {
                    // Any other role type stores the posted DNS settings directly, with no script
                    // run.
                    var isSuccess = _serverClient.UpdateDnsServerRole(roleModel);

                    if (!isSuccess)
                        return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = true });
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true, hideMsg = true });
                }
            }
            // An invalid model answers the first refused field's message, or the back end's
            // refusal.
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = true });
        }

        /// <summary>
        /// Save Mail settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveMailSettings(MailServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                // A missing SMTP domain name is sent to the script as
                // ApplicationConstants.Unknown.
                if (string.IsNullOrEmpty(roleModel.SmtpDomainName))
                    roleModel.SmtpDomainName = ApplicationConstants.Unknown;

                // Windows-id authentication is passed as true for every server type except CDO.
                bool isAuthenticateWithWindowsId = true;

                string serverTypeScript = string.Empty;

                // Exchange has a single script, while CDO and Part11 pick an Active Directory or a
                // workgroup form. Any other server type leaves the name empty and ends in the
                // script-failure answer.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.MicrosoftExchange:
                        serverTypeScript = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Exchange);
                        break;

                    case OperateSystem.MicrosoftCDO:
                        serverTypeScript = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.CDO) : string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.CDOWorkGroup);
                        isAuthenticateWithWindowsId = false;
                        break;

                    case OperateSystem.Part11:
                        serverTypeScript = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Part11): string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Part11WorkGroup);
                        break;

                    default:
                        break;
                }

                logger.Info("serverTypeScript");
                logger.Info(serverTypeScript); 

                if (!string.IsNullOrEmpty(serverTypeScript))
                {
                    // Nine positional arguments: SMTP port, domain name, the Windows-id flag, five
                    // "-" placeholders and the logging flag.
                    var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, serverTypeScript, new[] { roleModel.SmtpPort.ToString(), roleModel.SmtpDomainName, isAuthenticateWithWindowsId.ToString(), "-", "-", "-", "-", "-", roleModel.IsLoggingEnabled.ToString() });
                    // the settings the role's calls read are kept once its setup has run
                    if ((runResult == CommonConstants.SuccessCode || runResult == "regNetSupport") && !_serverClient.UpdateMailServerRole(roleModel)) runResult = CommonConstants.ErrorServerUnavailableCode;

                    // "regNetSupport" counts as success just like the success code. A null script
                    // result is reported as the description of Unknown_Error.
                    var output = new ActionOutput { Success = (runResult == CommonConstants.SuccessCode) || (runResult == "regNetSupport"), OutputList = roleModel, ErrorCode = runResult ?? EnumHelper.GetEnumDescription(WindowsErrorType.Unknown_Error), Value = roleModel.ServerId };

                    // Only the port-already-used-by-another-server-name text is turned into its
                    // description; any other result is shown as it came back.
                    if (output.ErrorCode.Contains(WindowsErrorType.Server_port_value_is_already_specified_with_different_server_name.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Server_port_value_is_already_specified_with_different_server_name);

                    // On success the dialog stays open and the message is hidden; on failure the
                    // dialog closes and the message shows.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = output.Success ? false : true, hideMsg = output.Success ? "true" : "false" });
                }
                // No script was chosen for the server type: the dialog closes with the
                // script-failure description shown.
                var errorOutput = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_execute_the_script) };

                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = errorOutput.Success, errorCode = errorOutput.ErrorCode, closeDialogue = errorOutput.Success ? false : true, hideMsg = errorOutput.Success ? "true" : "false" });
            }
            // An invalid model answers the same way, not with the refused field's message.
            var outputItem = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_execute_the_script) };

            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = outputItem.Success, errorCode = outputItem.ErrorCode, closeDialogue = outputItem.Success ? false : true, hideMsg = outputItem.Success ? "true" : "false" });
        }

        /// <summary>
        /// Save sharepoint settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveSharepointSettings(SharePointServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                string sharepointScriptToExecute = string.Empty;

                // Both server types pick an Active Directory or a workgroup form; any other type
                // leaves no script and answers server-unavailable.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.MicrosoftWebFront:
                        sharepointScriptToExecute = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.SharePoingEnterpriseSearchCenter): string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.SharePoingEnterpriseSearchCenterWorkgroup);
                        break;

                    case OperateSystem.MicrosoftFoundation:
                        sharepointScriptToExecute = roleModel.IsActiveDirectory ? string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.SharepointApplicationServer): string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.SharepointApplicationServerWorkGroup);
                        break;

                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(sharepointScriptToExecute))
                {
                    logger.Debug("sharepointScriptToExecute : " + sharepointScriptToExecute);

                    // A null user name is split as empty text, which gives one segment and so no
                    // domain.
                    string[] domain = (roleModel.DomainUsername ?? string.Empty).Split('\\');
                    string domainName = null;

                    if (domain.Length == 2)
                        domainName = domain[0];

                    // Each empty web or database field is sent as "-" so that every position
                    // carries a value.
                    if (string.IsNullOrEmpty(roleModel.SharepointWebIP))
                        roleModel.SharepointWebIP = "-";

                    if (string.IsNullOrEmpty(roleModel.SharepointWebPort))
                        roleModel.SharepointWebPort = "-";

                    if (string.IsNullOrEmpty(roleModel.SharepointDBName))
                        roleModel.SharepointDBName = "-";

                    if (string.IsNullOrEmpty(roleModel.SharepointDBIP))
                        roleModel.SharepointDBIP = "-";

                    if (string.IsNullOrEmpty(roleModel.SharepointDBPort))
                        roleModel.SharepointDBPort = "-";

                    if (string.IsNullOrEmpty(roleModel.SQLAlias))
                        roleModel.SQLAlias = "-";

                    logger.Debug(roleModel.SharepointWebIP +"," +roleModel.SharepointWebPort + "," + roleModel.SharepointDBName + roleModel.SQLAlias + roleModel.SharepointDBIP + roleModel.SharepointDBPort +"," +domainName + "." + roleModel.DomainUsername + "," + "admin@domaind.local" + ",");


                    // Thirteen positional arguments: web IP and port, database name, SQL alias,
                    // database IP and port, domain, user, password, a fixed account name, two "-"
                    // placeholders and the logging flag.
                    var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, sharepointScriptToExecute, new[] { roleModel.SharepointWebIP, roleModel.SharepointWebPort, roleModel.SharepointDBName, roleModel.SQLAlias, roleModel.SharepointDBIP, roleModel.SharepointDBPort, domainName, roleModel.DomainUsername, roleModel.Password, "admin@domain.local", "-", "-", roleModel.IsLoggingEnabled.ToString() });
                    logger.Debug("runResult : " + runResult);
                    // the settings the role's calls read are kept once its setup has run
                    if (runResult == CommonConstants.SuccessCode && !_serverClient.UpdateSharePointServerRole(roleModel)) runResult = CommonConstants.ErrorServerUnavailableCode;

                    // The raw script result is the error code the view shows. The dialog stays
                    // open on success and closes on failure.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = runResult == CommonConstants.SuccessCode, errorCode = runResult, closeDialogue = runResult == CommonConstants.SuccessCode ? false : true, hideMsg = runResult == CommonConstants.SuccessCode ? "true" : "false" });
                }
                // An unrecognised server type answers server-unavailable with the dialog open.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = true });
            }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg  = true});
        }

        /// <summary>
        /// Save skype settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveSkypeSettings(SkypeServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                string skypeScriptToExecute = string.Empty;

                // Only the 2013 Front End and Director types have scripts; any other type answers
                // server-unavailable.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.LyncServer2013FrontEnd:
                        skypeScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Lync2013FrontEndServer);
                        break;
                    case OperateSystem.LyncServer2013Director:
                        skypeScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Lync2013DirectorServer);
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(skypeScriptToExecute))
                {
                    // Sends the HTTPS port, SIP port and logging flag in that order.
                    var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, skypeScriptToExecute,
                                                                              new[]
                                                                                  {
                                                                                      roleModel.HttpsPort.ToString(),
                                                                                      roleModel.SipPort.ToString(),roleModel.IsLoggingEnabled.ToString()
                                                                                  });

                    logger.Debug("runResult : " + runResult);
                    // the settings the role's calls read are kept once its setup has run
                    if (runResult == CommonConstants.SuccessCode && !_serverClient.UpdateSkypeServerRole(roleModel)) runResult = CommonConstants.ErrorServerUnavailableCode;

                    // Same answer shape as SharePoint: the raw result is the code, and the dialog
                    // stays open only on success.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = runResult == CommonConstants.SuccessCode, errorCode = runResult, closeDialogue = runResult == CommonConstants.SuccessCode ? false : true, hideMsg = runResult == CommonConstants.SuccessCode ? "true" : "false" });
                }
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = true });
            }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = true });
        }

        /// <summary>
        /// Save active directory settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveActiveDirectorySettings(ActiveDirectoryRole roleModel)
        {
            if (ModelState.IsValid)
            {
                // Set only when the script reports the user already exists.
                ActionOutput addUserOutput = null;

                string activeDirectoryScriptToExecute = string.Empty;

                // MicrosoftADSE and ADFS choose between two scripts; any other type ends in the
                // server-unavailable answer.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.MicrosoftADSE:
                        activeDirectoryScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.ActiveDirectory);
                        break;
                    case OperateSystem.ADFS:
                        activeDirectoryScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.ActiveDirectoryFederation);
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(activeDirectoryScriptToExecute))
                {
                    logger.Debug("activeDirectoryScriptToExecute : {0}", activeDirectoryScriptToExecute);

                    var runResult = string.Empty;

                    // A non-client role passes the database connection that matches its provider.
                    // A client role runs the script with the single argument "dbupToAD".
                    if (!roleModel.IsClient) {
                        switch (roleModel.DbProvider) {
                            case ProviderName.Oracle:
                                string providerPath;
                                string oraclePrefix;

                                // CustomerOracle passes the server text as the path and the DB
                                // prefix as the prefix. Other Oracle types build
                                // "server:port/sid", for example srv, 99 and sid give
                                // "srv:99/sid", and use the user name as the prefix.
                                if (roleModel.ProviderType == DatabaseProviderType.CustomerOracle) {
                                    providerPath = roleModel.OracleServer;
                                    oraclePrefix = roleModel.OracleDBPrefix;
                                } else {
                                    providerPath = string.Format("{0}:{1}/{2}", roleModel.OracleServer, roleModel.OraclePort, roleModel.OracleSid);
                                    oraclePrefix = roleModel.OracleUserName;
                                }

                                // Nine arguments, with the provider path last.
                                runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, activeDirectoryScriptToExecute, new[] { roleModel.OracleUserName, roleModel.OraclePassword, roleModel.OracleSid, roleModel.OracleServer, roleModel.OraclePort.ToString(), roleModel.DbProvider, oraclePrefix, roleModel.IsLoggingEnabled.ToString(), providerPath });
                                break;
                            case ProviderName.MySql:
                                // MySQL sends seven arguments: user, password, database, address,
                                // port, provider and logging flag.
                                runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, activeDirectoryScriptToExecute, new[] { roleModel.MySqlUserName, roleModel.MySqlPassword, roleModel.MySqlDatabaseName, roleModel.MySqlIpAddress, roleModel.MySqlPort.ToString(), roleModel.DbProvider, roleModel.IsLoggingEnabled.ToString() });
                                break;
                            case ProviderName.Informix:
                                // Informix sends nine arguments, with the provider name last
                                // rather than sixth.
                                runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, activeDirectoryScriptToExecute, new[] { roleModel.InformixPassword, roleModel.InformixDatabaseName, roleModel.InformixProtocol, roleModel.InformixHostIp, roleModel.InformixPort.ToString(), roleModel.InformixServerName, roleModel.InformixClientLocale, roleModel.IsLoggingEnabled.ToString(), roleModel.DbProvider });
                                break;
                            case ProviderName.MSSSQLServer:
                                var instance = roleModel.ServerInstance;
                                var ipAddress = roleModel.IpAddress;

                                // With a port given, the instance is blanked and the port is
                                // appended to the address after a comma: srv and 99 give "srv,99".
                                if (!string.IsNullOrEmpty(roleModel.Port))
                                {
                                    instance = string.Empty;
                                    ipAddress = roleModel.IpAddress + "," + roleModel.Port;
                                }

                                runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId,
                                                                                      activeDirectoryScriptToExecute,
                                                                                      new[]
                                                                                          {
                                                                                              roleModel.SqlUserName, roleModel.SqlPassword, roleModel.SqlDatabaseName, instance,
                                                                                              ipAddress, roleModel.DbProvider, roleModel.IsLoggingEnabled.ToString()
                                                                                          });
                                break;
                            default:
                                // An unlisted provider only logs a warning. runResult stays empty
                                // and the flow reaches the failure mapping.
                                logger.Warn("No option found for ProviderType {0}", roleModel.DbProvider);
                                break;
                        }
                    } else {
                        runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, activeDirectoryScriptToExecute, new[] { "dbupToAD" });
                        // On a secure channel failure, a restart of the server is requested and
                        // the answer is server-unavailable with the message hidden.
                        if (runResult.Equals(CommonConstants.WindowsErrorCodes.SecureChannelFailureCode)) {
                            _vmClient.RestartServerAsync(roleModel.ServerId);
                            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.WindowsErrorCodes.ServerUnAvilableCode, closeDialogue = false, hideMsg = "true" });
                        }
                    }
                    // The user-already-exists code is shown as "<InvitationEmail> already exists."
                    // with the dialog open.
                    if (runResult == CommonConstants.WindowsErrorCodes.UserAlreadyExistCode)
                    {
                        addUserOutput = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = string.Format("{0} already exists.", roleModel.InvitationEmail), Value = roleModel.ServerId };

                        return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = addUserOutput.Success, errorCode = addUserOutput.ErrorCode, closeDialogue = false, hideMsg = "false" });
                    }

                    // the settings the role's calls read are kept once its setup has run
                    if (runResult == CommonConstants.SuccessCode && !_serverClient.UpdateActiveDirectoryRole(roleModel)) runResult = CommonConstants.ErrorServerUnavailableCode;
                    // Success is checked after the settings update, so a failed update is reported
                    // as server-unavailable.
                    if (runResult == CommonConstants.SuccessCode)
                    {
                        // A client role answers with the marker "updateLyncUrlMap" instead of the
                        // success code.
                        if (roleModel.IsClient)
                        {
                            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = "updateLyncUrlMap", closeDialogue = false, hideMsg = "false" });
                        }
                            // The protocol label written to the action log: MySql gives "MySql",
                            // MSSSQLServer gives "SQL", Informix gives "Informix", and any other
                            // provider gives "Oracle".
                            var protocol = roleModel.DbProvider == ProviderName.MySql
                                   ? "MySql"
                                   : roleModel.DbProvider == ProviderName.MSSSQLServer
                                        ? "SQL"
                                        : roleModel.DbProvider == ProviderName.Informix
                                            ? "Informix"
                                            : "Oracle";

                        // Logs the script name, invitation email, the AddUser action and the
                        // protocol through the common logger; the result is only written to debug.
                        var logOutput = BRARENEX.Web.Common.Logger.LogActionDetail(activeDirectoryScriptToExecute, roleModel.InvitationEmail, UserManagementType.AddUser.ToString(), protocol);
                        logger.Debug(" logout put " + logOutput);
                        return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = false, hideMsg = "false" });
                    }

                    // ErrorCode starts as the Unknown_Error description and is rewritten by the
                    // checks that follow, which differ for client and non-client roles.
                    var output = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = EnumHelper.GetEnumDescription(WindowsErrorType.Unknown_Error), Value = roleModel.ServerId };

                    if (roleModel.IsClient)
                    {
                        // The database check is a separate if, so after it matches, the ADFS
                        // else-if chain still runs against the new text.
                        if (output.ErrorCode.Contains(WindowsErrorType.Database_error_.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Database_error_);
                        if (output.ErrorCode.Contains(WindowsErrorType.ADFS_Error_.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.ADFS_Error_);
                        else if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_configure_SSL_certificate.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_configure_SSL_certificate);
                        else if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_connect_ADFS_server_.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_connect_ADFS_server_);
                        else if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_create_administrator_logon_.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_create_administrator_logon_);
                        else if (output.ErrorCode.Contains(WindowsErrorType.Invalid_Auth_key.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Invalid_Auth_key);
                    }
                    else
                    {
                        // A non-client role maps only the public-folder-already-created text.
                        if (output.ErrorCode.Contains(WindowsErrorType.AD_Public_Forder_already_created_Please_use_another_name_.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.AD_Public_Forder_already_created_Please_use_another_name_);
                    }

                    // Failures always keep the dialog open with the message shown.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = false, hideMsg = "false" });
                }
                // No script for the server type: server-unavailable with the message hidden.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = "true" });
            }
            // An invalid model answers the refused field's message.
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save crm settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveCrmSettings(CrmServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                string crmScriptToExecute = string.Empty;

                // Only MicrosoftCRM has a script; any other type answers server-unavailable.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.MicrosoftCRM:
                        crmScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Crm);
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(crmScriptToExecute))
                {
                    // Prepared before the script runs; it is used only on the failure path.
                    var output = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = EnumHelper.GetEnumDescription(WindowsErrorType.Unknown_Error), Value = roleModel.ServerId };

                    // Eight positional arguments: logging flag, the literals
                    // "GetClientCertificate" and "Unknown", authentication type, label, SMTP
                    // server IP, organization and SMTP port.
                    var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, crmScriptToExecute,
                                                                              new[]
                                                                                  {
                                                                                     roleModel.IsLoggingEnabled.ToString(),"GetClientCertificate","Unknown",roleModel.AuthenticationType,roleModel.LabelName,roleModel.SMTPServerIP,
                                                                                      roleModel.OrganizationName, roleModel.SMTPServerPort.ToString()
                                                                                  });
                    logger.Info(runResult);
                    // A restart-needed result requests a server restart but still falls through to
                    // the failure answer below.
                    if (runResult == CommonConstants.WindowsErrorCodes.RestartNeeded)
                        _vmClient.RestartServerAsync(roleModel.ServerId);
                    if (runResult == CommonConstants.SuccessCode)
                    {
                        // Lists the thumbprints of the certificates in the local machine's Root
                        // store. That text becomes the error code of the success answer.
                        string certificateValue = _vmClient.RunPowershellScript(roleModel.ServerId, "Get-Item Cert:\\LocalMachine\\Root\\* | ForEach-Object { $_.Thumbprint }");
                    logger.Info( "certificateValue :"+certificateValue + "");
                    logger.Info(roleModel.AuthenticationType);
                        // Sets the DisableLoopbackCheck DWORD to 1 under the Lsa key, makes ASCII
                        // the default encoding, and writes a line naming the computer to a file at
                        // the root of drive C. Its answer is not checked.
                        _vmClient.RunPowershellScript(roleModel.ServerId, "Set-ItemProperty 'HKLM:\\System\\CurrentControlSet\\Control\\Lsa\\' -name 'DisableLoopbackCheck' -value '1' -type 'DWord' -force -ErrorAction 'SilentlyContinue'; $PSDefaultParameterValues['*:Encoding'] = 'Ascii'; 'server='+$env:computername+':5555' | out-file 'C:\\crmakml.run'");
                            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = certificateValue, closeDialogue = true, hideMsg = "false" });
                        
                    }

                    // Only the CRM-install failure and restart-needed texts are mapped to
                    // descriptions.
                    if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_install_MS_CRM.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_install_MS_CRM);

                    if (output.ErrorCode.Contains(WindowsErrorType.Restart_Needed.ToString()))
                        output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Restart_Needed);

                    // Failures keep the dialog open with the message shown.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = false, hideMsg = "false" });
                }
                logger.Info("error" + roleModel.ServerId);
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = CommonConstants.ErrorServerUnavailableCode, closeDialogue = false, hideMsg = "true" });
            }
            logger.Info("error x" + roleModel.ServerId);
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save virtualization settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveVirtualizationSettings(VirtualizationServerRole roleModel)
        {
            // as in SaveWebSettings: a field the form does not draw (the password's confirmation, the thresholds) is not asked for
            foreach (var key in ModelState.Where(s => s.Value.Value == null).Select(s => s.Key).ToList())
                ModelState.Remove(key);
            // The check runs after unposted keys were dropped, as in the web save.
            if (ModelState.IsValid)
            {
                // No script runs; the status is stored and its boolean decides the answer.
                bool isSuccess = _serverClient.UpdateVirtualizationStatus(roleModel);

                // hideMsg is passed as a bool here, and appears in the query string as True or
                // False.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new
                {
                    success = isSuccess,
                    errorCode = isSuccess ? CommonConstants.SuccessCode : CommonConstants.ErrorServerUnavailableCode,
                    closeDialogue = false,
                    hideMsg   = isSuccess
                });
            }
            // a field refused: its message
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save iaas settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveIaasSettings(IaasServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                string currentUserDomainUsername = roleModel.DomainUsername;

                // Throws if DomainUsername is null, since Contains is called on it directly.
                if (currentUserDomainUsername.Contains("\\"))
                    currentUserDomainUsername = currentUserDomainUsername.Substring(currentUserDomainUsername.IndexOf("\\", StringComparison.Ordinal) + 1);

                currentUserDomainUsername = string.Format(@"{0}\{1}", CommonHelper.GetNetBios(), currentUserDomainUsername);

                // Adds the Iaas role on the Windows server for that domain user; the detail is
                // stored only if this step succeeded.
                var runResult = _serverClient.AddIaasRoleToWindwosServer(roleModel.ServerId, roleModel.RoleId, currentUserDomainUsername);

                // CommonHelper decides whether the add succeeded. Only then is the role detail
                // stored, and its result replaces runResult.
                if (CommonHelper.IsServerOperationSuccess(runResult))
                    runResult = _serverClient.AddIaasServerRoleDetail(roleModel);

                // Only an exact success code closes the dialog; any other result answers with the
                // script-failure description.
                if (runResult == CommonConstants.SuccessCode)
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = runResult == CommonConstants.SuccessCode, errorCode = runResult, closeDialogue = true, hideMsg = "true" });

                var actionOutput = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_execute_the_script) };

                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = actionOutput.Success, errorCode = actionOutput.ErrorCode, closeDialogue = actionOutput.Success ? true : false, hideMsg = actionOutput.Success ? "true" : "false" });
            }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save exchange settings
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveExchangeSettings(ExchangeServerRole roleModel)
        {
            if (ModelState.IsValid)
            {
                // Prepared with the Unknown_Error description; the type and install checks below
                // may replace it.
                var output = new ActionOutput { Success = false, OutputList = roleModel, ErrorCode = EnumHelper.GetEnumDescription(WindowsErrorType.Unknown_Error), Value = roleModel.ServerId };

                string exchangeScriptName = string.Empty;

                // Exchange2010 and Exchange2013 each have a script; any other type answers
                // Invalid_Exchange_server_role_selected straight away.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.Exchange2010:
                        exchangeScriptName = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Exchange2010);
                        break;
                    case OperateSystem.Exchange2013:
                        exchangeScriptName = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.Tiberius);
                        break;
                    default:
                        break;
                }

                if (string.IsNullOrEmpty(exchangeScriptName))
                {
                    output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Invalid_Exchange_server_role_selected);

                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = output.Success ? true : false, hideMsg = output.Success ? "true" : "false" });
                }

                logger.Debug("exchangeScriptName {0}", exchangeScriptName);

                // Fourteen positional arguments. Spaces are removed from the client access server
                // list, so "a, b" is sent as "a,b", and a null list is sent as empty text.
                var runResult = _vmClient.RunPowershellScriptByScriptName(roleModel.ServerId, exchangeScriptName,
                                                                          new[]
                                                                              {
                                                                                  roleModel.ClusterName,
                                                                                  (roleModel.ClientAccessServer ?? string.Empty).Replace(" ", string.Empty), roleModel.CasWebApplicationProxyUrl, roleModel.ClientAccessServerFqdn,
                                                                                  roleModel.OutlookForUsername, roleModel.OutlookForPassword, roleModel.StaticIpAddress, roleModel.SubnetMask, roleModel.DefaultGateway,
                                                                                  roleModel.ExchangeInstance, roleModel.ExchangeDatabasePath, roleModel.DbInstanceIp, roleModel.ExchangeDbInstanceName,
                                                                                  roleModel.IsLoggingEnabled.ToString()
                                                                              });
                // the settings the role's calls read are kept once its setup has run
                if ((runResult == CommonConstants.SuccessCode || runResult.Contains(CommonConstants.DomainUserName)) && !_serverClient.UpdateExchangeServerRole(roleModel)) runResult = CommonConstants.ErrorServerUnavailableCode;

                // A result containing the DomainUserName constant counts as success and is itself
                // shown as the message, with the dialog open. If the settings update failed first,
                // runResult holds server-unavailable and this test no longer matches.
                if (runResult.Contains(CommonConstants.DomainUserName))
                {
                    output.Success = true;
                    output.ErrorCode = runResult;

                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode,closeDialogue = false , hideMsg = output.Success ? "true" : "false" });
                }

                // The plain success code closes the dialog.
                if (runResult == CommonConstants.SuccessCode)
                {
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = runResult, closeDialogue = true, hideMsg = output.Success ? "true" : "false" });
                }

                // Each Exchange version maps its own prerequisite text; the install-failure text
                // is then mapped for both versions.
                switch (roleModel.ServerType)
                {
                    case OperateSystem.Exchange2010:
                        if (output.ErrorCode.Contains(WindowsErrorType.Exchange_2010_pre_requisite_needed.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Exchange_2010_pre_requisite_needed);
                        break;
                    case OperateSystem.Exchange2013:
                        if (output.ErrorCode.Contains(WindowsErrorType.Tiberius_pre_requisite_needed.ToString()))
                            output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Tiberius_pre_requisite_needed);
                        break;
                    default:
                        break;
                }

                if (output.ErrorCode.Contains(WindowsErrorType.Failed_to_install_Exchange_server_role_check_log_on_the_VM.ToString()))
                    output.ErrorCode = CommonHelper.GetErrorDescription(WindowsErrorType.Failed_to_install_Exchange_server_role_check_log_on_the_VM);

                // Success is still false here, so the message always shows.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = output.Success, errorCode = output.ErrorCode, closeDialogue = false, hideMsg = output.Success ? "true" : "false" });
            }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save office 365
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveOffice365Settings(Office365ServerRole roleModel)
        {
            // a role whose Microsoft Azure account is left empty holds none: its admin name and password are required only with one
            if (string.IsNullOrEmpty(roleModel.MicrosoftAzureSettings?.AzureAdminName + roleModel.MicrosoftAzureSettings?.AzureAdminPassword))
            {
                // Cleared so that the role is stored without an Azure account.
                roleModel.MicrosoftAzureSettings = null;
                foreach (var key in ModelState.Keys.Where(k => k.StartsWith("MicrosoftAzureSettings.")).ToList()) ModelState.Remove(key);
            }
            if (ModelState.IsValid)
            {
                // Office 365 reuses the Active Directory script, with the MsOnline constant as its
                // first argument.
                string activeDirectoryRoleScriptToExecute = string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.ActiveDirectory);

                // Runs with a twenty-minute timeout instead of the client's default call; the
                // Azure AD domain and logging flag follow the MsOnline constant.
                var runResult = _vmClient.RunPowershellScriptByScriptNameWithTimeout(roleModel.ServerId, activeDirectoryRoleScriptToExecute, new[] { AssemblyConstants.MsOnline, roleModel.AzureAdDomain,roleModel.IsLoggingEnabled.ToString() },OperationTimeout.TwentyMinutes);
                // The settings are stored only after the script succeeds. A refused update answers
                // with the back end's reason through RefusedFieldMessage.
                if (runResult == CommonConstants.SuccessCode && !_serverClient.UpdateOffice365ServerRole(roleModel))
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });

                // A script failure is reported as server-unavailable. The dialog stays open on
                // success and closes on failure.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = runResult == CommonConstants.SuccessCode ? true : false, errorCode = runResult == CommonConstants.SuccessCode ? CommonConstants.SuccessCode : CommonConstants.ErrorServerUnavailableCode, closeDialogue = runResult == CommonConstants.SuccessCode ? false : true, hideMsg = runResult == CommonConstants.SuccessCode ? "true" : "false" });
            }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Save amazon role
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveAmazonServerRoleSettings(AmazonServerRole roleModel)
        {
            // The && means the update is attempted only on a valid model. Both an invalid model
            // and a refused update answer through RefusedFieldMessage.
            if (ModelState.IsValid && _serverClient.UpdateAmazonServerRole(roleModel))
            {
                    // The dialog closes with the message hidden.
                    return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true ,hideMsg = "true"});
                }
            return RedirectToAction("RenderResultMessage", "ServerRoles", new { success = false, errorCode = RefusedFieldMessage(), closeDialogue = false, hideMsg = "true" });
        }

        /// <summary>
        /// Add Database server and instance
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="serverId"></param>
        /// <param name="serverName"></param>
        /// <param name="databasePath"></param>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <param name="adminName"></param>
        /// <param name="adminPassword"></param>
        /// <returns></returns>
        [ValidateInput(false)]
        public JsonResult AddDatabaseServerInstance(string roleId, string serverId, string serverName, string databasePath, string ipAddress, string port, string adminName,string adminPassword,bool sqlServer)
        {
            // Answered unchanged when a required id or name is missing, or when the test result
            // matches none of the codes below.
            string returnMessage = CommonConstants.ErrorServerUnavailableCode;
            // The role id, server id and server name must all be present before any connection
            // test runs.
            if (!string.IsNullOrEmpty(roleId) && !string.IsNullOrEmpty(serverId) && !string.IsNullOrEmpty(serverName))
            {
                // Tests the connection with the admin credentials, passing the sqlServer flag
                // through.
                var connectiveTestResult = _databaseClient.InitializeOrTestConnectionForSqlServer(ipAddress, port, adminName, adminPassword, serverName, serverId, roleId, sqlServer);
                if (connectiveTestResult == CommonConstants.SuccessCode)
                {
                    // An existing record for the server name is reused with its own role ids, and
                    // no new record is added.
                    var serverInfo = _serverClient.GetServerByServerName(serverName);
                    int serverInfoServerRoleId;
                    int serverInfoRoleId;
                    // A record with ServerInfoId zero is treated as not found.
                    if (serverInfo != null && serverInfo.ServerInfoId != 0)
                    {
                        serverInfoServerRoleId = serverInfo.ServerRoleId;
                        serverInfoRoleId = serverInfo.RoleId;
                    }
                    else
                    {
                        // The ids and port are converted with Convert.ToInt32, which throws
                        // FormatException on text that is not a number.
                        var auroraDbServerModel = new AuroraDbServerModel
                            {
                                RoleId = Convert.ToInt32(roleId),
                                ServerId = Convert.ToInt32(serverId),
                                ServerName = serverName,
                                DatabaseName = databasePath,
                                Address = ipAddress,
                                Port = Convert.ToInt32(port),
                                AdminUserName = adminName,
                                AdminPassword = adminPassword,
                                SqlServer = sqlServer
                            };
                        // A returned id of zero means nothing was added; both ids then stay zero
                        // and the answer becomes DeviceAlreadyExists.
                        var serverInfoId = _serverClient.AddAuroraDbServer(auroraDbServerModel);
                        if (serverInfoId != 0)
                        {
                            serverInfo = _serverClient.GetServerByServerInfoId(serverInfoId);
                            serverInfoServerRoleId = serverInfo.ServerRoleId;
                            serverInfoRoleId = serverInfo.RoleId;
                        }
                        else
                        {
                            serverInfoServerRoleId = 0;
                            serverInfoRoleId = 0;
                        }
                    }
                    // The answer is "<success code>,<server role id>,<role id>". For example, ids
                    // 12 and 3 give the success code followed by ",12,3".
                    if (serverInfoServerRoleId > 0)
                    {
                        returnMessage = CommonConstants.SuccessCode + "," + serverInfoServerRoleId + "," +
                                        serverInfoRoleId;

                        // Records the add in action history, with the database path as the item
                        // and SQLServer as the platform.
                        var configActions = new ConfigAction
                            {
                                ActionDateTime = DateTime.Now,
                                Action = ActionType.Add.ToString(),
                                ActionItem = databasePath,
                                Platform = RoleTypeLabel.SQLServer,
                                ServerRoleId = serverInfoServerRoleId
                            };
                        ConfigActionManager.SaveActionHistory(configActions, Logger);
                    }
                    else { returnMessage = CommonConstants.DeviceAlreadyExists; }
                }
                else if (connectiveTestResult == CommonConstants.AuthenticationFailedCode)
                {
                    returnMessage = CommonConstants.AuthenticationFailedCode;
                }
                else if (connectiveTestResult == CommonConstants.ErrorServerUnavailableCode || connectiveTestResult == CommonConstants.TimeOutCode)
                {
                    returnMessage = CommonConstants.ErrorServerUnavailableCode;
                }
                else if (connectiveTestResult == DatabaseErrorType.OpenConnectionFailed.GetValue() || connectiveTestResult == DatabaseErrorType.QueryFailed.GetValue() || connectiveTestResult == DatabaseErrorType.CreateConnectionFailed.GetValue())
                {
                    // Open, query and create connection failures all give the same fixed message.
                    returnMessage = "Database availability error.";
                }
            }

            // AllowGet is needed because the action carries no HttpPost attribute and returns JSON
            // to GET requests.
            return Json(returnMessage, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Remove Database and instance
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="serverId"></param>
        /// <param name="serverName"></param>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <param name="sqlServer"></param>
        /// <returns></returns>
        [ValidateInput(false)]
        public JsonResult RemoveDatabaseServerInstance(string roleId, string serverId, string serverName, string ipAddress, string port, bool sqlServer, bool validateConnection, string newServerName="", string adminName = "", string adminPassword = "")
        {
            // Stays empty when a required value is missing or when the connection test gives a
            // code not handled below.
            string result = string.Empty;

            if (!string.IsNullOrEmpty(roleId) && !string.IsNullOrEmpty(serverId) && !string.IsNullOrEmpty(serverName))
            {
                string resultCollection;

                // There are three paths. One validates with the admin credentials. One falls back,
                // after an authentication failure, to the stored credentials of the linked server
                // named newServerName. The last skips validation entirely.
                if (validateConnection)
                {
                    resultCollection = _databaseClient.InitializeOrTestConnectionForSqlServer(ipAddress, port, adminName, adminPassword, serverName, serverId, roleId, sqlServer);
                    if (resultCollection == CommonConstants.SuccessCode)
                    {
                        var serverInfo = _serverClient.GetServerByServerName(serverName);
                        if (serverInfo != null && serverInfo.ServerInfoId != 0)
                        {
                            // MySQL instances are read before RemoveServerById runs, and they are
                            // matched after it.
                            var mySqlInstances = sqlServer ? null : _serverClient.GetMySqlInstancesDetail(Convert.ToInt32(serverId));
                            // Removes the record by server id, role id and name; a result of zero
                            // gives "noLinkedServerFound".
                            var serverInfoId = _serverClient.RemoveServerById(Convert.ToInt32(serverId), Convert.ToInt32(roleId), serverName, sqlServer);
                            if (serverInfoId != 0)
                            {
                                // Same answer shape as the add: the success code followed by the
                                // record's server role id and role id.
                                result = CommonConstants.SuccessCode + "," + serverInfo.ServerRoleId + "," + serverInfo.RoleId;
                                var configActions = new ConfigAction
                                    {
                                        ActionDateTime = DateTime.Now,
                                        Action = ActionType.Remove.ToString(),
                                        ActionItem = serverName,
                                        Platform = RoleTypeLabel.SQLServer,
                                        ServerRoleId = serverInfo.ServerRoleId
                                    };
                                // The removal is logged before the linked server is dropped, so
                                // the history records it even if the drop fails.
                                ConfigActionManager.SaveActionHistory(configActions, Logger);

                                string linkedServerName = null, ipAddressPort = null;

                                // For SQL Server, the linked server is named after the server and
                                // addressed by the IP alone.
                                if (sqlServer)
                                {
                                    linkedServerName = serverName;
                                    ipAddressPort = ipAddress;
                                }
                                else
                                {
                                    // For MySQL, the instance must match name, IP and port. The
                                    // last match wins, and with no match the script gets null name
                                    // and address.
                                    foreach (var mySqlInstance in mySqlInstances.Where(mySqlInstance => mySqlInstance.ServerName == serverName && mySqlInstance.IpAddress == ipAddress && mySqlInstance.Port == Convert.ToInt32(port)))
                                    {
                                        linkedServerName = mySqlInstance.LinkedServerName;
                                        ipAddressPort = mySqlInstance.IpAddress + "," + mySqlInstance.Port;
                                    }
                                }
                                // When the script does not answer success, the answer still starts
                                // with the success code, but it carries zeros and the NotOnServer
                                // marker.
                                resultCollection = RemoveDatabaseServerInstance(Convert.ToInt32(serverId), linkedServerName, ipAddressPort, sqlServer);
                                if (resultCollection != CommonConstants.SuccessCode)
                                {
                                    result = CommonConstants.SuccessCode + "," + 0 + "," + 0 + "," + CommonConstants.NotOnServer;
                                }
                            }
                            else if (serverInfoId == 0)
                            {
                                result = "noLinkedServerFound";
                            }
                            else
                            {
                                result = CommonConstants.ErrorServerUnavailableCode;
                            }
                        }
                        else
                        {
                            result = CommonConstants.ErrorServerUnavailableCode;
                        }
                    }
                    else if (resultCollection == CommonConstants.AuthenticationFailedCode)
                    {
                        // After the admin credentials fail, lists the server's linked servers to
                        // find stored credentials for newServerName.
                        var linkServerList = _databaseClient.GetAllLinkedServers(Convert.ToInt32(serverId), adminName, adminPassword, 2);
                        if (linkServerList != null && linkServerList.Count > 0)
                        {
                            // Only the first entry named newServerName is tested, with its own SQL
                            // user and password. No such entry gives null, which is not success,
                            // so the answer is "noSqlInstanceAccessFound".
                            if (linkServerList.Where(x => x.ServerName == newServerName).Select(newServer => _databaseClient.InitializeOrTestConnectionForSqlServer(ipAddress, port, newServer.SqlUserName, newServer.Password, serverName, serverId, roleId, sqlServer)).FirstOrDefault() == CommonConstants.SuccessCode)
                            {
                                var serverInfo = _serverClient.GetServerByServerName(serverName);
                                if (serverInfo != null && serverInfo.ServerInfoId != 0)
                                {
                                    // From here the steps repeat the validated path, using the
                                    // credentials that passed.
                                    var mySqlInstances = sqlServer ? null : _serverClient.GetMySqlInstancesDetail(Convert.ToInt32(serverId));
                                    var serverInfoId = _serverClient.RemoveServerById(Convert.ToInt32(serverId), Convert.ToInt32(roleId), serverName, sqlServer);
                                    if (serverInfoId != 0)
                                    {
                                        result = CommonConstants.SuccessCode + "," + serverInfo.ServerRoleId + "," + serverInfo.RoleId;
                                        var configActions = new ConfigAction
                                        {
                                            ActionDateTime = DateTime.Now,
                                            Action = ActionType.Remove.ToString(),
                                            ActionItem = serverName,
                                            Platform = RoleTypeLabel.SQLServer,
                                            ServerRoleId = serverInfo.ServerRoleId
                                        };
                                        ConfigActionManager.SaveActionHistory(configActions, Logger);
                                        string linkedServerName = null, ipAddressPort = null;
                                        if (sqlServer)
                                        {
                                            linkedServerName = serverName;
                                            ipAddressPort = ipAddress;
                                        }
                                        else
                                        {
                                            foreach (var mySqlInstance in mySqlInstances.Where(mySqlInstance => mySqlInstance.ServerName == serverName && mySqlInstance.IpAddress == ipAddress && mySqlInstance.Port == Convert.ToInt32(port)))
                                            {
                                                linkedServerName = mySqlInstance.LinkedServerName;
                                                ipAddressPort = mySqlInstance.IpAddress + "," + mySqlInstance.Port;
                                            }
                                        }
                                        resultCollection = RemoveDatabaseServerInstance(Convert.ToInt32(serverId), linkedServerName, ipAddressPort, sqlServer);
                                        if (resultCollection != CommonConstants.SuccessCode)
                                        {
                                            result = CommonConstants.SuccessCode + "," + 0 + "," + 0 + "," + CommonConstants.NotOnServer;
                                        }
                                    }
                                    else if (serverInfoId == 0)
                                    {
                                        result = "noLinkedServerFound";
                                    }
                                    else
                                    {
                                        result = CommonConstants.ErrorServerUnavailableCode;
                                    }
                                }
                                else
                                {
                                    result = CommonConstants.ErrorServerUnavailableCode;
                                }
                            }
                            else
                            {
                                // The stored credentials did not connect, or no entry had that
                                // name.
                                result = "noSqlInstanceAccessFound";
                            }
                        }
                        else
                        {
                            // No linked servers came back for the server.
                            result = "noSqlInstanceAccessFound";
                        }
                    }
                    else if (resultCollection == CommonConstants.ErrorServerUnavailableCode ||
                             resultCollection == CommonConstants.TimeOutCode)
                    {
                        // A timeout is reported the same way as an unavailable server.
                        result = CommonConstants.ErrorServerUnavailableCode;
                    }
                    else if (resultCollection == DatabaseErrorType.OpenConnectionFailed.GetValue() ||
                             resultCollection == DatabaseErrorType.QueryFailed.GetValue() ||
                             resultCollection == DatabaseErrorType.CreateConnectionFailed.GetValue())
                    {
                        // Same fixed message as in AddDatabaseServerInstance.
                        result = "Database availability error.";
                    }
                }
                else
                {
                    // Without validation, the record is removed straight away, with no connection
                    // test first.
                    var serverInfo = _serverClient.GetServerByServerName(serverName);
                    if (serverInfo != null && serverInfo.ServerInfoId != 0)
                    {
                        var mySqlInstances = sqlServer ? null : _serverClient.GetMySqlInstancesDetail(Convert.ToInt32(serverId));
                        var serverInfoId = _serverClient.RemoveServerById(Convert.ToInt32(serverId), Convert.ToInt32(roleId), serverName, sqlServer);
                        if (serverInfoId != 0)
                        {
                            result = CommonConstants.SuccessCode + "," + serverInfo.ServerRoleId + "," + serverInfo.RoleId;
                            var configActions = new ConfigAction
                            {
                                ActionDateTime = DateTime.Now,
                                Action = ActionType.Remove.ToString(),
                                ActionItem = serverName,
                                Platform = RoleTypeLabel.SQLServer,
                                ServerRoleId = serverInfo.ServerRoleId
                            };
                            ConfigActionManager.SaveActionHistory(configActions, Logger);
                            string linkedServerName = null, ipAddressPort = null;
                            if (sqlServer)
                            {
                                linkedServerName = serverName;
                                ipAddressPort = ipAddress;
                            }
                            else
                            {
                                foreach (var mySqlInstance in mySqlInstances.Where(mySqlInstance => mySqlInstance.ServerName == serverName && mySqlInstance.IpAddress == ipAddress && mySqlInstance.Port == Convert.ToInt32(port)))
                                {
                                    linkedServerName = mySqlInstance.LinkedServerName;
                                    ipAddressPort = mySqlInstance.IpAddress + "," + mySqlInstance.Port;
                                }
                            }
                            resultCollection = RemoveDatabaseServerInstance(Convert.ToInt32(serverId), linkedServerName, ipAddressPort, sqlServer);
                            if (resultCollection != CommonConstants.SuccessCode)
                            {
                                // The record was removed but the linked server was not dropped:
                                // success with zero ids and NotOnServer.
                                result = CommonConstants.SuccessCode + "," + 0 + "," + 0 + "," + CommonConstants.NotOnServer;
                            }
                        }
                        else if (serverInfoId == 0)
                        {
                            result = "noLinkedServerFound";
                        }
                        else
                        {
                            result = CommonConstants.ErrorServerUnavailableCode;
                        }
                    }
                    else
                    {
                        result = CommonConstants.ErrorServerUnavailableCode;
                    }
                }
            }
            // AllowGet for the same reason as the add action.
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Render the result message.
        /// </summary>
        /// <returns></returns>
        public ActionResult RenderResultMessage(string success, string errorCode, string closeDialogue, string hideMsg)
        {
            // Logs the dialog and success flags before they are parsed.
            logger.Debug("cd "+closeDialogue+" "+success);

            // bool.Parse accepts "True" or "true" in any case, which is how the redirects' bools
            // and strings arrive. A missing or other value throws, so every redirect must pass
            // success, closeDialogue and hideMsg.
            return PartialView("TestControls/ResultMessage", new ResultMessage { Success =bool.Parse(success), ErrorCode = errorCode, CloseDialogue = bool.Parse(closeDialogue), HideMsg = bool.Parse(hideMsg)});
        }

        /// <summary>
        /// The error text is passed to the ErrorDesc partial as its model.
        /// </summary>
        public ActionResult RenderErrorDesc(string errorDesc)
        {
            // The partial receives the raw string given in the request.
            return PartialView("TestControls/ErrorDesc", errorDesc);
        }

        /// <summary>
        /// Answers success for any input, without reading the model or ModelState. It has no
        /// HttpPost attribute, so GET requests reach it too.
        /// </summary>
        public ActionResult SaveBlackBerrySettings(BlackBerryServerRole roleModel)
        {
                // Closes the dialog and hides the message, like a successful Amazon save.
                return RedirectToAction("RenderResultMessage", "ServerRoles", new {success = true, errorCode = CommonConstants.SuccessCode, closeDialogue = true, hideMsg = "true" });
        }
        #endregion Server Roles Settings
        #endregion Server Roles

        #region "Private Methods"
        /// <summary>
        /// The message of the first field a role's form was refused for, else the back end's reason for refusing the role's
        /// settings; the server's unavailability when neither was given. It goes in the query string, where HCQueryStringHandler refuses a
        /// straight quote, so an apostrophe is written as a typographic one.
        /// </summary>
        private string RefusedFieldMessage()
        {
            // Takes the first non-empty model error, else the servers client's refusal, then swaps
            // straight apostrophes for typographic ones. Example: "Port can't be empty" becomes
            // "Port can’t be empty". When both sources are null, the answer is the
            // server-unavailable code.
            return (ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).FirstOrDefault(m => !string.IsNullOrEmpty(m)) ?? _serverClient.RoleSettingsRefusal)?.Replace('\'', '\u2019') ?? CommonConstants.ErrorServerUnavailableCode;
        }

        /// <summary>
        /// Drops the instance's linked server from the database server; the script's answer.
        /// </summary>
        private string RemoveDatabaseServerInstance(int serverId, string linkedServerName, string ipAddressPort, bool sqlServer)
        {
            // Runs the SQLServer script with "Remove", the linked server name, the address and
            // "True" or "False", which is how bool.ToString writes the flag. The script's answer
            // is returned as is.
            return _vmClient.RunPowershellScriptByScriptName(serverId, string.Format("{0}_{1}.ps1", OSType.Windows, RoleTypeLabel.SQLServer), new[] { ActionType.Remove.ToString(), linkedServerName, ipAddressPort, sqlServer.ToString() });
        }

        /// <summary>
        /// To set web settings.
        /// </summary>
        /// <param name="webSettings"></param>
        /// <returns></returns>
        private bool SetWebSettings(ref WebServerRole webSettings)
        {
            // Returns true for any input and leaves the ref argument as passed.
            return true;
        }

        /// <summary>
        /// To set server role settings.
        /// </summary>
        /// <param name="roleModel"></param>
        /// <returns></returns>
        private bool SetServerRoleSettings(ref ServerRoleModel roleModel)
        {
            // Returns true for any input and leaves the ref argument as passed.
            return true;
        }

        #endregion Private Methods
    }
}
