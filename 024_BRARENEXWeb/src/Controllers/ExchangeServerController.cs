/*
 * Serves AJAX requests that test Exchange and Active Directory connections with caller-supplied
 * credentials and look up Exchange servers, their IP addresses and role ids, mailbox databases,
 * domain controllers and ActiveSync policies. Each JSON action turns the incoming server-type text
 * into an int and calls ExchangeServerRepository or a service-client field. It wraps the result in
 * an anonymous object carrying a Success flag. A HCExchangeServerConnectionException becomes
 * Success = false plus its message, while any other exception propagates. The one partial-view
 * action builds a list of registered Exchange-type servers minus those the page already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using BRARENEX.Web.Common.ServiceClients;
using System.Web;
using System.Web.SessionState;
using BRARENEX.Web.Common.Utils;
using BRARENEX.Web.Models;
using BRARENEX.Common.Constants;

using BRARENEX.Web.Common.Utils.Exchange;
using BRARENEX.Web.Common.Utils.Exchange.Objects;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session lets actions read session data without taking the exclusive session lock,
    /// so parallel AJAX calls from one browser session are not serialized, but nothing here may
    /// write to session.
    /// </summary>
    [SessionState(behavior: SessionStateBehavior.ReadOnly)]
    public class ExchangeServerController : BaseController
    {
        /// <summary>
        /// Shared by the listing, mailbox-database, domain-controller and ActiveSync actions;
        /// created once per controller instance.
        /// </summary>
        readonly ExchangeServerServiceClient _exchangeServerServiceClient = new ExchangeServerServiceClient();
        readonly ActiveDirectoryServiceClient _adServiceClient = new ActiveDirectoryServiceClient();
        /// <summary>
        /// Read only by GetExchangeServersCheckboxList to get the registered server inventory.
        /// </summary>
        readonly ServersServiceClient _serversServiceClient = new ServersServiceClient();

        /// <summary>
        /// Returns Success with the connection message and service pack data from the repository,
        /// or Success = false with a format error or the connection exception's message.
        /// </summary>
        public JsonResult CheckExchangeServerConnection(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword)
        {
            // Convert.ToInt32 maps null to 0 but throws FormatException on non-numeric text, and
            // that exception is not caught below.
            int exchangeServerTypeId = Convert.ToInt32(exchangeServerType);
            // Credentials must contain a backslash, e.g. "CORP\admin"; a null userName throws here
            // instead of returning the JSON error.
            if (userName.IndexOf(@"\", StringComparison.Ordinal) < 0)
                return Json(new { Success = false, Error = @"User name must be in the form domain\user." }, JsonRequestBehavior.AllowGet);

            // Splits at the first backslash only: "CORP\admin" gives "CORP" and "admin", and
            // "A\B\C" gives "A" and "B\C".
            string privateNetworkCredentialDomain = userName.Substring(0, userName.IndexOf(@"\", StringComparison.Ordinal));
            string privateNetworkCredentialUserName = userName.Substring(userName.IndexOf(@"\", StringComparison.Ordinal) + 1);

            try
            {
                // Joining domain, backslash and remainder reproduces the original userName
                // exactly, so the repository receives the same text that passed the check.
                var exchangeConnectionStatus =
                    ExchangeServerRepository.CheckConnection(serverIp, exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" +
                                                             privateNetworkCredentialUserName, userPassword);

                return Json(new
                {
                    Success = true,
                    exchangeConnectionStatus.ExchangeConnectionMessage,
                    exchangeConnectionStatus.ExchangeServicePackData
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                // Only connection failures are reported as JSON; other exception types reach the
                // MVC error pipeline.
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult CheckAdConnectivity(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword, string domainController, string dcAdminLogin, string dcPassword)
        {
            // Same conversion rule as above: null gives 0, non-numeric text throws outside the
            // try.
            int exchangeServerTypeId = Convert.ToInt32(exchangeServerType);

            try
            {
                var adConnectivity =
                    ExchangeServerRepository.CheckADConnectivity(serverIp, exchangeServerTypeId, hostName, userName, userPassword, domainController,
                        dcAdminLogin, dcPassword);
                return Json(new
                {
                    Success = true,
                    adConnectivity.AdConnectivityMessage
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Makes two separate service calls with identical arguments, one for the computer list and
        /// one for the IP addresses, and returns both side by side.
        /// </summary>
        public JsonResult GetExchangeServers(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword)
        {
            int exchangeServerTypeId = Convert.ToInt32(exchangeServerType);
            if (userName.IndexOf(@"\", StringComparison.Ordinal) < 0)
                return Json(new { Success = false, Error = @"User name must be in the form domain\user." }, JsonRequestBehavior.AllowGet);

            string privateNetworkCredentialDomain = userName.Substring(0, userName.IndexOf(@"\", StringComparison.Ordinal));
            string privateNetworkCredentialUserName = userName.Substring(userName.IndexOf(@"\", StringComparison.Ordinal) + 1);
            try
            {
                List<ADComputer> computersList = _exchangeServerServiceClient.GetExchangeServers(serverIp,
                    exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" + privateNetworkCredentialUserName, userPassword);
                var exchangeServerIpAddresses = _exchangeServerServiceClient.GetExchangeServersIPAdress(serverIp,
                    exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" + privateNetworkCredentialUserName, userPassword);
                // The anonymous member takes its name from the variable, so the JSON key is
                // "exchangeServerIpAddresses" while the list is renamed to "ExchangeServersList".
                return Json(new
                {
                    Success = true,
                    ExchangeServersList = computersList,
                    exchangeServerIpAddresses
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Extends GetExchangeServers with a third call for role ids, so one request costs three
        /// service round trips with the same credentials.
        /// </summary>
        public JsonResult GetExchangePublicFolderServers(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword)
        {
            int exchangeServerTypeId = Convert.ToInt32(exchangeServerType);
            if (userName.IndexOf(@"\", StringComparison.Ordinal) < 0)
                return Json(new { Success = false, Error = @"User name must be in the form domain\user." }, JsonRequestBehavior.AllowGet);

            string privateNetworkCredentialDomain = userName.Substring(0, userName.IndexOf(@"\", StringComparison.Ordinal));
            string privateNetworkCredentialUserName = userName.Substring(userName.IndexOf(@"\", StringComparison.Ordinal) + 1);
            try
            {
                List<ADComputer> computersList = _exchangeServerServiceClient.GetExchangeServers(serverIp,
                    exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" + privateNetworkCredentialUserName, userPassword);
                var exchangeServerIpAddresses = _exchangeServerServiceClient.GetExchangeServersIPAdress(serverIp,
                    exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" + privateNetworkCredentialUserName, userPassword);

                // Role ids come back as their own JSON member, "exchangeServerRoleIds"; the int
                // taken by GetExchangeMbxServers and GetAllActiveSyncPolicies has that name.
                var exchangeServerRoleIds = _exchangeServerServiceClient.GetExchangeServersRoleId(serverIp,
                    exchangeServerTypeId, hostName, privateNetworkCredentialDomain + @"\" + privateNetworkCredentialUserName, userPassword);

                return Json(new
                {
                    Success = true,
                    ExchangeServersList = computersList,
                    exchangeServerIpAddresses,
                    exchangeServerRoleIds
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Takes only a role id, with no credentials; MVC model binding fails the request if
        /// serverRoleId is missing or not an integer.
        /// </summary>
        public JsonResult GetExchangeMbxServers(int serverRoleId)
        {
            
            try
            {
                var exchangedatabase = _exchangeServerServiceClient.GetExchangeMailBoxDatabasesFromServer(serverRoleId);

                return Json(new
                {
                    Success = true,
                    exchangedatabase 
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult GetExchangeDomainControllers(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword)
        {
            try
            {
                // This conversion sits inside the try, but a FormatException is still not caught
                // because only the connection exception is handled.
                int exchangeServerTypeId = Convert.ToInt32(exchangeServerType);
                var computersList = _exchangeServerServiceClient.GetExchangeDomainControllers(serverIp,
                    exchangeServerTypeId, hostName, userName, userPassword);
                return Json(new
                {
                    Success = true,
                    DCServersList = computersList
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult GetAllActiveSyncPolicies(int serverRoleId)
        {
            try
            {
                // Like GetExchangeMbxServers, the lookup is keyed only by the role id.
                var computersList = _exchangeServerServiceClient.GetAllActiveSyncPolicies(serverRoleId);
                return Json(new
                {
                    Success = true,
                    ActiveSyncPolicies = computersList
                }, JsonRequestBehavior.AllowGet);
            }
            catch (HCExchangeServerConnectionException exc)
            {
                return Json(new
                {
                    Success = false,
                    Error = exc.Message
                }, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Renders the ExchangeAccountBackupItem partial with registered Exchange-type servers
        /// whose IP is not in the semicolon-separated list; selectedServerIp is not read.
        /// </summary>
        public PartialViewResult GetExchangeServersCheckboxList(string selectedServerIp, string primaryExchangeServersGarvarenList)
        {
            // A null list skips the filtering and renders the partial with a default
            // ServerViewModel.
            if (primaryExchangeServersGarvarenList != null)
            {
                List<string> primaryExchangeServerIpAddresses = new List<string>();
                primaryExchangeServerIpAddresses.AddRange(primaryExchangeServersGarvarenList.Split(';'));

                // GetServers returns the whole inventory; only entries whose ServerTypeId equals
                // ServerDatabaseExchangeTypeId are kept.
                var allExchangeServers =
                    _serversServiceClient.GetServers().Where(
                        item => item.ServerTypeId == ServerConstants.ServerDatabaseExchangeTypeId).ToList();
                List<Firewalls> logList = new List<Firewalls>();

                foreach (var fireWall in allExchangeServers)
                {
                    // Exclude already been added firewalls from the list
                    if (!primaryExchangeServerIpAddresses.Contains(fireWall.ServerIP))
                        logList.Add(fireWall);
                }

                var serverVModel = new ServerViewModel();
                serverVModel.ServersList = logList;
                // Name and IP are set to null explicitly, so the partial gets the filtered list
                // with no server filled in.
                serverVModel.ExchangeServerName = null;
                serverVModel.ExchangeServerIp = null;

                return PartialView(PartialViewConstants.ExchangeAccountBackupItem, serverVModel);
            }
            else
                return PartialView(PartialViewConstants.ExchangeAccountBackupItem, new ServerViewModel());
        }
    }
}
