/*
 * Serves three JSON lookups for a virtualization-server form: a connection test, the server's
 * datastores and its network switches. Each action builds a VirtualizationServerModel from the
 * same seven request strings, passing the password through PasswordEncryption.EncryptPassword and
 * parsing the version to an int. The connection test sends that model straight to the
 * virtualization client. The two list lookups wrap it in a VmExtendedModel for the VM client and
 * reshape the results into combobox options with a count.
 */
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Encryption;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state keeps these lookups from taking the session's exclusive lock, so
    /// they can run alongside other requests in the same session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class VirtualizationServerController : BaseController
    {
        readonly VirtualizationServiceClient _virtualizationServiceClient;
        readonly VmServiceClient _vmServiceClient;

        public VirtualizationServerController()
        {
            _virtualizationServiceClient = new VirtualizationServiceClient();
            _vmServiceClient = new VmServiceClient();
        }

        public JsonResult CheckVirtualizationServerConnection(string serverIp, string virtualizationServerName, string vmServerType, string serverApiUrl, string version, string userName, string userPassword)
        {
            // The version is parsed leniently: "7" gives 7, while an empty, null or non-numeric
            // value such as "v7" gives 0 instead of failing the request.
            StatusModel status = _virtualizationServiceClient.CheckConnection(new VirtualizationServerModel
            {
                ServerAddress = virtualizationServerName,
                ServerIp = serverIp,
                APIUrl = serverApiUrl,
                Type = vmServerType,
                AuthUser = userName,
                AuthPass = new PasswordEncryption().EncryptPassword(userPassword),
                Version = int.TryParse(version, out int versionNumber) ? versionNumber : 0
            });
            // isConnected goes out as the string "true" or "false", not as a JSON boolean.
            // ErrorCode is passed through under its own property name.
            return Json(new { isConnected = status.IsSuccess ? "true" : "false", status.ErrorCode }, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetDataStores(string serverIp, string virtualizationServerName, string vmServerType, string serverApiUrl, string version, string userName, string userPassword)
        {
            // This builds the same server description as the connection test, so the version
            // parsing and password handling must stay identical across all three actions.
            List<DataStore> dataStores = _vmServiceClient.GetDataStores(new VmExtendedModel
            {
                VirtualizationServer = new VirtualizationServerModel
                {
                    ServerAddress = virtualizationServerName,
                    ServerIp = serverIp,
                    APIUrl = serverApiUrl,
                    Type = vmServerType,
                    AuthUser = userName,
                    AuthPass = new PasswordEncryption().EncryptPassword(userPassword),
                    Version = int.TryParse(version, out int versionNumber) ? versionNumber : 0
                }
            });

            // A null DataStoreId becomes an empty string, so every option has a non-null Value.
            return Json(new
            {
                Data = dataStores.Select(role => new AyncComboboxDataOptionModel()
                {
                    DisplayName = role.Name,
                    Value = role.DataStoreId ?? "",
                    IsSelected = false,
                    Tag = "",
                    ValueEventAttributeKey = "",
                    ValueEventAttributeValue = ""
                })
                                 .Concat(new List<AyncComboboxDataOptionModel>()
                                 {
                                          new AyncComboboxDataOptionModel()
                                          {
                                              // A fixed extra option is appended after the real
                                              // datastores, marked by Tag "CreatesNewDatastore"
                                              // and value "No". TotalRecordCount counts only the
                                              // real stores, so three datastores give four options
                                              // but a count of 3.
                                              DisplayName = "<Creates New Datastore>",
                                              Value = "No",
                                              IsSelected = false,
                                              Tag = "CreatesNewDatastore",
                                              ValueEventAttributeKey = "",
                                              ValueEventAttributeValue = ""
                                          }
                                 }),
                TotalRecordCount = dataStores.Count
            }, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetVirtualizationNetworkSwitches(string serverIp, string virtualizationServerName, string vmServerType, string serverApiUrl, string version, string userName, string userPassword)
        {
            List<VirtualSwitchModel> switches = _vmServiceClient.GetVirtualizationNetworkSwitches(new VmExtendedModel
            {
                VirtualizationServer = new VirtualizationServerModel
                {
                    ServerAddress = virtualizationServerName,
                    ServerIp = serverIp,
                    APIUrl = serverApiUrl,
                    Type = vmServerType,
                    AuthUser = userName,
                    AuthPass = new PasswordEncryption().EncryptPassword(userPassword),
                    Version = int.TryParse(version, out int versionNumber) ? versionNumber : 0
                }
            });

            // The switch name serves as both label and value. A null name gives an empty Value
            // while DisplayName stays null. Unlike the datastore list, no create-new option is
            // appended here.
            return Json(new { Data = switches.Select(role => new AyncComboboxDataOptionModel()
            {
                DisplayName = role.Name,
                Value = role.Name ?? "",
                IsSelected = false,
                Tag = "",
                ValueEventAttributeKey = "",
                ValueEventAttributeValue = ""
            }) , TotalRecordCount = switches.Count }, JsonRequestBehavior.AllowGet);
        }
    }
}
