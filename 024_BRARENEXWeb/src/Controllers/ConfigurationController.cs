/*
 * MVC controller for the admin configuration screens. It shows and saves bandwidth, disk, password
 * complexity, general, additional service and authentication settings, lists per-user disk and
 * bandwidth usage, builds usage graphs, manages host panel IP access and tests directory server
 * connectivity. Save actions turn the posted name/value pairs into trimmed
 * ConfigurationItemInputModel entries, send them through ConfigurationServiceClient and answer
 * with JSON. Graph actions turn the query string into a UsageSearchModel, fetch a report and pass
 * it through PrepareUsagePercentage, which fills in each entry's share of the total. The two
 * service clients are made in the constructor and are the controller's only state.
 */
using DynamicExpresso;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Configurations;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using System.DirectoryServices;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    public class ConfigurationController : BaseController
    {
        #region Private Members

        /// <summary>
        /// Made once per controller instance in the constructor and shared by every action of that
        /// instance; all settings, usage, graph and host panel calls go through it.
        /// </summary>
        private readonly ConfigurationServiceClient _configurationServiceClient;
        /// <summary>
        /// Used only by the two top-resource actions, which list the folders using the most disk or
        /// bandwidth for a user.
        /// </summary>
        private readonly UsersServiceClient _usersServiceClient;

        #endregion

        #region Constructor

        public ConfigurationController()
        {
            _configurationServiceClient = new ConfigurationServiceClient();
            _usersServiceClient = new UsersServiceClient();
        }

        #endregion

        #region Bandwidth Usage Settings

        /// <summary>
        /// gets the settings
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BandwidthUsageSettings()
        {
            var model = _configurationServiceClient.GetBandwidthUsageSettings();

            return View(model);
        }

        /// <summary>
        /// Saves the settings
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveBandwidthUsageSettings(Dictionary<string, string> itemValues)
        {
            // Each posted key becomes a SystemName and its value is trimmed. A null value makes
            // Trim throw, so every posted entry must carry a value.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // A null service response and a response with IsSuccess false both leave success
            // false, because the null-conditional result is compared with true.
            var success = _configurationServiceClient.SaveBandwidthUsageSettings(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems })?.IsSuccess == true;
            // Only a reported success produces the JSON message. Any other outcome falls through
            // to the null return below.
            if (success)
                return JsonResult(success, UIConstants.ConfigSaveSuccessMessage);

            return null;
        }

        #endregion Bandwidth Usage Settings

        #region Disk Settings

        /// <summary>
        /// gets the disk settings
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult DiskUsageSettings()
        {
            var model = _configurationServiceClient.GetDiskUsageSettings();

            return View(model);
        }

        /// <summary>
        /// saves the disk settings
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveDiskUsageSettings(Dictionary<string, string> itemValues)
        {
            // Same mapping as the bandwidth save: the key becomes SystemName and the value is
            // trimmed before it is sent.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // A null response counts as not saved, because of the comparison with true.
            var isSaved = _configurationServiceClient.SaveDiskUsageSettings(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems })?.IsSuccess == true;
            if (isSaved)
                return JsonResult(true, UIConstants.ConfigSaveSuccessMessage);

            return null;
        }

        #endregion

        #region Disk Usage UserList

        [LayoutInjecter(Layouts.List)]
        public ActionResult DiskUsageUsers()
        {
            // Returns only the page shell. The rows come from DiskUsageUsersList, which returns a
            // partial view.
            return View();
        }

        /// <summary>
        /// Months, Flag and OwnerId are excluded from binding, so the request cannot set them. They
        /// keep the defaults of UsageSearchModel, and only the remaining search fields reach the
        /// service.
        /// </summary>
        public PartialViewResult DiskUsageUsersList([Bind(Exclude = "Months,Flag,OwnerId")]UsageSearchModel usageModel)
        {
            var viewModel = _configurationServiceClient.DiskUsageUsersList(usageModel);
            return PartialView("_DiskUsageUsersList", viewModel);
        }
        #endregion

        #region Bandwidth Usage UserList

        [LayoutInjecter(Layouts.List)]
        public ActionResult BandwidthUsageUsers()
        {
            // Page shell only; the rows come from BandwidthUsageUsersList.
            return View();
        }

        /// <summary>
        /// The same binding exclusions apply as for the disk list, so Months, Flag and OwnerId keep
        /// their model defaults.
        /// </summary>
        public PartialViewResult BandwidthUsageUsersList([Bind(Exclude = "Months,Flag,OwnerId")]UsageSearchModel usageModel)
        {
            var viewModel = _configurationServiceClient.BandwidthUsageUsersList(usageModel);
            return PartialView("_BandwidthUsageUsersList", viewModel);
        }

        #endregion

        #region Disk Usage Graph
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult DiskUsageGraphPage(int userId, string userName = "", bool hflag = false)
        {
            // Hands the user id and flag to the view as a UsageSearchModel. The bool becomes
            // "True" or "False" through ToString.
            ViewBag.SearchParams = new UsageSearchModel()
            {
                OwnerId = userId,
                Flag = hflag.ToString()
            };
            // With the default empty userName, the header begins with a space.
            ViewBag.PageHeader = userName + " Disk Usage Graph";
            return View();
        }

        [HttpGet]
        public PartialViewResult DiskUsageGraph(int userId, string flag = "TOTAL")
        {
            // Flag becomes "True" only when the text equals "true" in any letter case. For
            // example, the default "TOTAL" lowercases to "total", so Flag is "False", and "TRUE"
            // gives "True".
            var searchModel = new UsageSearchModel()
            {
                OwnerId = userId,
                Flag = (flag.ToLower() == "true").ToString()
            };
            // DiskReport is read straight from the service result, so that result must not be
            // null. PrepareUsagePercentage then passes a null report through unchanged.
            var result = _configurationServiceClient.DiskSpaceGraph(searchModel).DiskReport;
            var model = PrepareUsagePercentage(result);
            return PartialView("~/Views/Configuration/_GraphView.cshtml", model);
        }

        /// <summary>
        /// Diska Usage Top Folder
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="moduleName"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PartialViewResult ListTopResourceDiskUsage(int userId, string moduleName, int pageSize = 10)
        {
            // pageSize defaults to 10 and is passed to the service unchanged together with userId
            // and moduleName.
            var diskTopFolders = _usersServiceClient.ListTopResourceDiskUsage(userId, moduleName, pageSize);
            return PartialView("~/Views/Configuration/_DiskUsageTopFolder.cshtml", diskTopFolders);
        }

        /// <summary>
        /// Bandwidth Usage Top Folder
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="moduleName"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PartialViewResult ListTopResourceBandwidthUsage(int userId, string moduleName, int pageSize = 10)
        {
            // Bandwidth counterpart of the disk top-folder list, with the same default pageSize of
            // 10.
            var bandwidthTopFolders = _usersServiceClient.ListTopResourceBandwidthUsage(userId, moduleName, pageSize);
            return PartialView("~/Views/Configuration/_BandwidthTopFolder.cshtml", bandwidthTopFolders);
        }

        #endregion

        #region Bandwidth Usage Graph
        /// <summary>
        /// Bandwidth Usage Graph View
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="hflag"></param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BandwidthUsageGraphPage(int userId, string userName = "", bool hflag = false)
        {
            // Same hand-off as the disk graph page: the user id plus "True" or "False" from hflag.
            ViewBag.SearchParams = new UsageSearchModel()
            {
                OwnerId = userId,
                Flag = hflag.ToString()
            };
            ViewBag.PageHeader = userName + " " + UIConstants.BandwidthUsageGraph;
            return View();
        }

        /// <summary>
        /// Bandwidth Usage Graph for users.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="months"></param>
        /// <returns></returns>
        [HttpGet]
        public PartialViewResult BandwidthUsageGraph(int userId, int months = 1)
        {
            // Months comes from the query and defaults to 1, and Flag is always "False". This
            // differs from the doughnut action, which sets Flag from the request and leaves Months
            // unset.
            var searchModel = new UsageSearchModel()
            {
                OwnerId = userId,
                Months = months,
                Flag = false.ToString()
            };
            // The result's BandwidthReport is read directly, so the service must return an object.
            // The percentages are then computed over the entries of that report.
            var model = PrepareUsagePercentage(_configurationServiceClient.BandwidthGraph(searchModel).BandwidthReport);
            return PartialView("~/Views/Configuration/_GraphView.cshtml", model);
        }

        /// <summary>
        /// Bandwidth Usage Graph for users.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [HttpGet]
        public PartialViewResult BandwidthUsageDaughnutGraph(int userId,string flag = "TOTAL")
        {
            // Same flag parsing as DiskUsageGraph: only "true", in any letter case, gives "True".
            // Months is not set, so it keeps the model default.
            var searchModel = new UsageSearchModel()
            {
                OwnerId = userId,
                Flag = (flag.ToLower() == "true").ToString()
            };
            // Both graph actions render _GraphView.cshtml, so the bandwidth and disk reports share
            // one view and one percentage calculation.
            var result = _configurationServiceClient.BandwidthGraph(searchModel).BandwidthReport;
            var model = PrepareUsagePercentage(result);
            return PartialView("~/Views/Configuration/_GraphView.cshtml", model);
        }
        #endregion

        #region Host Panel Access

        /// <summary>
        /// allows to view the host panel
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult HostPanelAccess()
        {
            return View();
        }

        /// <summary>
        /// gives permissions to the host panel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult PermitHostPanelAccess(HostPanelAccessModel model)
        {
            bool isPermitted;
            // The permit-all case is chosen only when both the access type is PermitAll and the
            // address is the Any marker. The back end then receives a list holding only Any.
            if (model.AccessType == UIConstants.PermitAll && model.IpAddress == UIConstants.Any)
            {
                // A null service response is treated as not permitted.
                isPermitted = _configurationServiceClient.PermitHostPanelAccess(new HostPanelAccessListModel { IpAddresses = new List<string> { UIConstants.Any }, AccessType = UIConstants.PermitAll })?.IsSuccess == true;
            }
            else
            {
                // the back end stores the list it is sent: the addresses permitted so far and this one
                var permitted = _configurationServiceClient.HostPanelAccess();
                // The posted address is first filtered out of the current list so it is not stored
                // twice. For example, current [A, B] plus B gives [A, B], while plus C gives [A,
                // B, C]. With no current list, the result is just the new address.
                var ipAddresses = permitted != null && permitted.IpAddresses != null ? permitted.IpAddresses.Where(ip => ip != model.IpAddress).ToList() : new List<string>();
                ipAddresses.Add(model.IpAddress);
                // The whole rebuilt list is sent with the posted access type. The access type
                // stored on the earlier entries is not carried over separately.
                isPermitted = _configurationServiceClient.PermitHostPanelAccess(new HostPanelAccessListModel { IpAddresses = ipAddresses, AccessType = model.AccessType })?.IsSuccess == true;
            }

            // The client gets only a true or false flag here, with no message text.
            return isPermitted ? JsonResult(true) : JsonResult(false);
        }

        /// <summary>
        /// deletes all the permissions
        /// </summary>
        /// <returns></returns>
        public ActionResult DeleteAllHostPanelAccess()
        {
            // ClearAll set to true asks the back end to remove every entry, so no address list is
            // sent.
            var success = _configurationServiceClient.DeleteHostPanelAccess(new HostPanelAccessDeleteModel { ClearAll = true })?.IsSuccess == true;
            return GetJsonResponseMessage(success, UIConstants.HostPanelPermissionSettingSuccess);
        }

        /// <summary>
        /// deletes the specific id
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="accessType"></param>
        /// <returns></returns>
        public ActionResult DeleteHostPanelAccess(string ipAddress, string accessType)
        {
            // Only the one address is sent, with ClearAll false. The accessType parameter is not
            // placed in the delete model.
            var success = _configurationServiceClient.DeleteHostPanelAccess(new HostPanelAccessDeleteModel { IpAddresses = new List<string> { ipAddress }, ClearAll = false })?.IsSuccess == true;
            return GetJsonResponseMessage(success, UIConstants.HostPanelPermissionSettingSuccess);
        }
        #endregion

        #region --Password Complexity--

        /// <summary>
        /// allows to view the password complexities
        /// </summary>
        /// <returns></returns>
        [ValidateRights("Configurations-UpdatePasswordComplexity", action: PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PasswordComplexity()
        {

            var model = _configurationServiceClient.GetPasswordComplexity();
            return View(model);
        }

        /// <summary>
        /// saves the configuration item values
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SavePasswordComplexity(Dictionary<string, string> itemValues)
        {
            // Same trimmed name/value mapping as the other settings saves.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // Unlike the bandwidth and disk saves, failure still returns a response, because
            // GetJsonResponseMessage receives the success flag.
            var success = _configurationServiceClient.UpdatePasswordComplexity(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems })?.IsSuccess == true;
            return GetJsonResponseMessage(success, UIConstants.ConfigSaveSuccessMessage);
        }
        #endregion

        #region General Settings
        /// <summary>
        /// allows to view the general settings
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GeneralSettings()
        {
            var model = _configurationServiceClient.GetGeneralSettings();
            return View(model);
        }

        /// <summary>
        /// saves the configuration item values
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveGeneralSettings(Dictionary<string, string> itemValues)
        {
            // Each posted field becomes one configuration item, and its value is trimmed.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // A null response or IsSuccess false both count as failure and are reported through
            // GetJsonResponseMessage.
            var success = _configurationServiceClient.SaveGeneralSettings(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems })?.IsSuccess == true;
            return GetJsonResponseMessage(success, UIConstants.ConfigSaveSuccessMessage);
        }
        #endregion

        #region Additional Services

        /// <summary>
        /// gets the additional services
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetAdditionalServices()
        {
            var model = _configurationServiceClient.GetAddionalServicesSettings();
            return View(model);
        }

        /// <summary>
        /// saves the additional services
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveAdditionalServices(Dictionary<string, string> itemValues)
        {
            // Mapping as in the other saves; a null value would make Trim throw.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // The result is reported the same way as the general settings save.
            var success = _configurationServiceClient.SaveAddionalServicesSettings(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems })?.IsSuccess == true;
            return GetJsonResponseMessage(success, UIConstants.ConfigSaveSuccessMessage);
        }
        #endregion

        #region Authentation Settings

        /// <summary>
        /// list of authentication settings by host and client
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AuthenticationSettings()
        {
            var model = _configurationServiceClient.GetAuthSettingTypes();
            return View(model);
        }

        /// <summary>
        /// saves the authentication setting values
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveAuthenticationSettings(Dictionary<string, string> itemValues)
        {
            // The AuthType entry is mapped here too and is only filtered out in the next
            // statement.
            var configurationItems = itemValues.Select(i => new ConfigurationItemInputModel()
            {
                SystemName = i.Key,
                Value = i.Value.Trim()
            }).ToList();
            // the form names the authentication type the settings are of (AuthType) among its values
            var success = _configurationServiceClient.SaveAuthSettings(new ConfigurationItemsInputModel { ConfigurationItems = configurationItems.Where(i => i.SystemName != "AuthType").ToList() }, itemValues["AuthType"])?.IsSuccess == true;
            // The form must post an AuthType key, otherwise the dictionary indexer throws
            // KeyNotFoundException before the save is attempted.
            return GetJsonResponseMessage(success, UIConstants.ConfigSaveSuccessMessage);
        }

        /// <summary>
        /// gets the section
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        public PartialViewResult GetAuthSettingSection(string sectionName)
        {
            // sectionName is passed unchanged to the service, and the items it returns fill the
            // partial view for that section.
            var configurationItems = _configurationServiceClient.GetAuthSettings(sectionName);
            return PartialView("_PartialAuthSettingSection", configurationItems);
        }

        /// <summary>
        /// Check the ad connectivity
        /// </summary>
        /// <param name="domainController"></param>
        /// <param name="adAdmin"></param>
        /// <param name="password"></param>
        /// <param name="rootOu"></param>
        /// <param name="authType"></param>
        /// <returns></returns>
        public JsonResult CheckAdConnectivity(string domainController, string adAdmin, string password, string rootOu,string authType)
        {
            bool success;
            string message = null;
            // The comparison is exact and case-sensitive, so only "LDAP" takes the DirectoryEntry
            // branch. Any other value, including null, uses the Active Directory helper.
            if (authType == "LDAP")
            {
                try
                {
                    // In this branch domainController is not used; rootOu serves as the directory
                    // path and adAdmin and password as the bind credentials.
                    DirectoryEntry oDE = new DirectoryEntry();
                    oDE.Username = adAdmin;
                    oDE.Password = password;
                    oDE.Path = rootOu;
                    // RefreshCache forces the bind and property load, so a bad path or bad
                    // credentials surface here as an exception.
                    oDE.RefreshCache();
                    message = UIConstants.LdapConnectionSuccess;
                    success = true;
                }
                catch
                {
                    // Any exception counts as a failed connection, and its details are not shown
                    // to the user.
                    success = false;
                    message = UIConstants.LdapConnectionFailure;
                }
            }
            else
            {
                // A trimmed, case-insensitive "localhost" is replaced by an empty string before
                // the helper is called. domainController must not be null, because Trim is called
                // on it.
                if (domainController.Trim().ToLower() == "localhost")
                    domainController = "";
                // The helper can write its own text into message through the ref parameter. The
                // generic messages below are used only when it leaves message empty.
                var connectivity = GlobalExtenstions.CheckActiveDirectoryConnectivity(domainController, adAdmin, password, rootOu, ref message);
                if (string.IsNullOrEmpty(message) && connectivity)
                    message = UIConstants.AdConnectionSuccess;
                else if (string.IsNullOrEmpty(message) && !connectivity)
                    message = UIConstants.AdConnectionFailure;

                // The reported success always follows the helper's result, even when the helper
                // supplied its own message.
                success = connectivity;
            }

            return JsonResult(success, message);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// prepares percentage for the list.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private IList<UsageModel> PrepareUsagePercentage(IList<UsageModel> list)
        {
            // A null list is returned as null. Otherwise each item's Percentage is set in place
            // and the same list is returned.
            if (list != null)
            {
                // The total is computed once before the loop, so every item is divided by the same
                // sum.
                var totalSum = list.Select(item => item.Value).ToList().Sum();
                foreach (var item in list)
                {
                    // When the total is zero or less, every item gets 0, which avoids dividing by
                    // zero.
                    if (totalSum > 0)
                    {
                        // Copying into a double makes the division floating point even if Value is
                        // an integer type.
                        double value = item.Value;
                        // Each share is rounded to two decimals. For example, values 1 and 2 give
                        // a total of 3, so 1/3·100 becomes 33.33 and 2/3·100 becomes 66.67. The
                        // rounded shares need not add up to exactly 100.
                        item.Percentage = Math.Round((value / totalSum) * 100, 2);
                    }
                    else
                        item.Percentage = 0;
                }
            }
            return list;
        }

        #endregion
    }

}
