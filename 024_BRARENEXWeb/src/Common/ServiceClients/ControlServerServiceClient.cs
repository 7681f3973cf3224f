namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.ControlServer;
    using BRARENEX.Web.Models.Repositories;
    using BRARENEX.Web.Models.Shared;
    using Newtonsoft.Json.Linq;

    #endregion

    /// <summary>
    /// Client of the back end for the control servers ("control-servers/...") and the operations
    /// configured on them for the provisioning servers ("control-server/...").
    /// </summary>
    public class ControlServerServiceClient : ServiceClientBase
    {
        #region Control servers

        /// <summary>
        /// A page of the control servers, as rows of the control servers' list.
        /// </summary>
        public JqGridResponse ListServerLists(ControlServerSearchModel searchModel, string sortBy, string sortOrder, int currentPage, int pageSize)
        {
            var answer = Get("control-servers?ControlServerId=" + searchModel.ControlServerId + "&ServerId=" + searchModel.ServerId
                             + "&SortBy=" + sortBy + "&SortOrder=" + sortOrder + "&CurrentPage=" + currentPage + "&PageSize=" + pageSize);
            var rows = List(answer, "ControlServers").Select(c => new ControlServerSearchModel
            {
                ControlServerId = (int)c["ControlServerId"],
                ServerId = (int)c["ServerId"],
                ServerName = (string)c["SystemName"],
                ServerIP = (string)c["ControlServerIp"],
                Active = !(bool)c["IsHidden"],
                UserName = (string)c["UserName"],
                NETBIOSName = (string)c["DomainName"],
                Description = (string)c["FriendlyName"]
            });
            return JqGridResponse.Page(rows, answer == null ? 0 : (int)answer["TotalRecords"], currentPage, pageSize);
        }

        public StatusModel DeleteControlServer(int controlServerId)
        {
            return SendStatus<StatusModel>(HttpMethod.Delete, Route("control-servers/" + controlServerId));
        }

        /// <summary>
        /// The control server of the id; a new one for 0.
        /// </summary>
        public ControlServerModel GetControlServerModel(int controlServerId)
        {
            if (controlServerId == 0)
            {
                return new ControlServerModel();
            }
            var answer = Get("control-servers/" + controlServerId);
            return answer == null ? new ControlServerModel() : answer.ToObject<ControlServerModel>();
        }

        /// <summary>
        /// The control servers, the first added first.
        /// </summary>
        public List<ControlServerModel> CheckControlServer()
        {
            return List(Get("control-servers"), "ControlServers").Select(c => c.ToObject<ControlServerModel>())
                .OrderBy(c => c.ControlServerId).ToList();
        }

        /// <summary>
        /// Adds the control server (or saves it when it has an id); when a provisioning server is
        /// chosen, configures the general operation for it, writing to the repository's folder.
        /// </summary>
        public ControlServerUpdateResult SetControlServer(ControlServerModel controlServer, ProvisioningServerModel provisioningServer,
            ControlServersOperationModel generalOperation, RepositoryModel backupRepository)
        {
            ControlServerUpdateResult result;
            if (controlServer.ControlServerId == 0)
            {
                result = SendStatus<ControlServerUpdateResult>(HttpMethod.Post, Route("control-servers"), ControlServerInput(controlServer));
            }
            else
            {
                result = SendStatus<ControlServerUpdateResult>(HttpMethod.Put, Route("control-servers/" + controlServer.ControlServerId), ControlServerInput(controlServer));
                result.ControlServerId = controlServer.ControlServerId;
            }
            if (result.IsSuccess && provisioningServer != null && provisioningServer.ServerId > 0 && generalOperation != null
                && !string.IsNullOrEmpty(generalOperation.OperationName))
            {
                var configured = SendStatus<ControlServerUpdateResult>(HttpMethod.Post, Route("control-server/configuretask"), new
                {
                    ControlServerId = result.ControlServerId,
                    ServerId = provisioningServer.ServerId,
                    ForAllProvisioningServers = false,
                    Name = generalOperation.OperationName,
                    OutputGenerationPath = backupRepository?.RepositoryName,
                    ControlServersConfiguredOperation = new[] { generalOperation }
                });
                configured.ControlServerId = result.ControlServerId;
                return configured;
            }
            return result;
        }

        /// <summary>
        /// Gives the control server's account its new password.
        /// </summary>
        public ControlServerUpdateResult ChangeControlServerPassword(int controlServerId, string userName, string newPassword)
        {
            var result = SendStatus<ControlServerUpdateResult>(HttpMethod.Put, Route("control-servers/" + controlServerId + "/credential"),
                new { ControlServerId = controlServerId, DomainName = userName, Password = newPassword });
            result.ControlServerId = controlServerId;
            return result;
        }

        /// <summary>
        /// Saves the control server's own settings (the panel server's name and address it runs
        /// on), keeping the rest of what it holds.
        /// </summary>
        public ControlServerUpdateResult SaveControlServersSettings(int controlServerId, string hcServerIP, string hcServerName, int hcServerId, string backupType, bool activeStatus)
        {
            var controlServer = GetControlServerModel(controlServerId);
            controlServer.ControlServerId = controlServerId;
            controlServer.SystemName = string.IsNullOrEmpty(hcServerName) ? controlServer.SystemName : hcServerName;
            controlServer.ControlServerIP = string.IsNullOrEmpty(hcServerIP) ? controlServer.ControlServerIP : hcServerIP;
            controlServer.ServerId = hcServerId > 0 ? hcServerId : controlServer.ServerId;
            return SetControlServer(controlServer, null, null, null);
        }

        #endregion

        #region Configured operations

        /// <summary>
        /// A page of the provisioning servers the control server's operations run for, each with
        /// its operation (name, folder, whether it runs, days kept).
        /// </summary>
        public JqGridResponse ListAllConfiguredProvisioningServers(ControlServersConfiguredOperationSearchModel searchModel, string sortBy, string sortOrder, int currentPage, int pageSize)
        {
            var controlServer = GetControlServerModel(searchModel.ControlServerId);
            var operations = Operations(searchModel.ControlServerId, 0);
            var rows = List(Get("control-server/provisioning-servers?ControlServerId=" + searchModel.ControlServerId), "ControlServers2ProvisioningServers")
                .Where(s => searchModel.ServerId == 0 || (int)s["ServerId"] == searchModel.ServerId)
                .Select(s =>
                {
                    var operation = operations.FirstOrDefault(o => (string)o["OperationName"] == (string)s["TaskName"]
                                                                 && ((int)o["ServerId"] == (int)s["ServerId"] || (bool)o["ForAllProvisioningServers"]));
                    return new ControlServersConfiguredOperationSearchModel
                    {
                        ControlServerId = searchModel.ControlServerId,
                        HCServerId = controlServer.ServerId,
                        HCServerIP = controlServer.ControlServerIP,
                        HCServerName = (string)s["ControlServerDisplayName"],
                        ProvisioningServerId = (int)s["ServerId"],
                        ProvisioningServerIP = (string)s["ProvisioningServerIP"],
                        ProvisioningServerName = (string)s["ProvisioningServerDisplayName"],
                        BackupType = (string)s["TaskName"],
                        BackupLocationPath = operation == null ? null : (string)operation["ExecutingPath"],
                        ActiveStatus = operation != null && (bool)operation["IsEnabled"],
                        RetentionDays = operation == null ? 0 : ((int?)operation["Interval"] ?? 0)
                    };
                }).ToList();
            return JqGridResponse.Page(pageSize > 0 ? rows.Skip((System.Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize) : rows, rows.Count, currentPage, pageSize);
        }

        /// <summary>
        /// Configures the operation the control server runs for the provisioning server, or saves
        /// the one it runs already (backupRepositoryId, else the one of that server).
        /// </summary>
        public ControlServerUpdateResult UpdateControlServerProvisioningServer(int backupRepositoryId, int controlServerId, int provisioningServerId, string backupType,
            string provisioningServerIP, string provisioningServerName, string backupLocationPath, int retentionDays, System.DateTime? lastRunTime, bool activeStatus)
        {
            var operationId = backupRepositoryId > 0 ? backupRepositoryId
                : Operations(controlServerId, provisioningServerId).Where(o => (int)o["ServerId"] == provisioningServerId)
                    .Select(o => (int)o["ControlServerOperationId"]).FirstOrDefault();
            return SaveOperation("control-server/configuretask", operationId, controlServerId, provisioningServerId, false, backupType, backupLocationPath, retentionDays, lastRunTime, activeStatus);
        }

        /// <summary>
        /// Configures (or saves) an operation the control server runs for all its provisioning servers.
        /// </summary>
        public ControlServerUpdateResult UpdateControlServerGeneralOperation(int backupRepositoryId, int controlServerId, string backupType, string backupLocationPath,
            int retentionDays, System.DateTime? lastRunTime, bool activeStatus)
        {
            return SaveOperation("control-server/generaloperation", backupRepositoryId, controlServerId, 0, true, backupType, backupLocationPath, retentionDays, lastRunTime, activeStatus);
        }

        /// <summary>
        /// Deletes the operations the control server runs for the provisioning server.
        /// </summary>
        public StatusModel DeleteConfiguredControlServer(int controlServerId, int provisioningServerId)
        {
            var result = new StatusModel { IsSuccess = true };
            foreach (var operation in Operations(controlServerId, provisioningServerId).Where(o => (int)o["ServerId"] == provisioningServerId))
            {
                result = SendStatus<StatusModel>(HttpMethod.Delete, Route("control-server/" + controlServerId + "/" + (int)operation["ControlServerOperationId"]));
                if (!result.IsSuccess)
                {
                    break;
                }
            }
            return result;
        }

        #endregion

        #region Private Methods

        private ControlServerUpdateResult SaveOperation(string route, int operationId, int controlServerId, int serverId, bool forAll, string name,
            string path, int retentionDays, System.DateTime? lastRunTime, bool activeStatus)
        {
            var result = SendStatus<ControlServerUpdateResult>(HttpMethod.Post, Route(route), new
            {
                ID = operationId,
                ControlServerId = controlServerId,
                ServerId = serverId,
                ForAllProvisioningServers = forAll,
                Name = name,
                ExecutingPath = path,
                ControlServersConfiguredOperation = new[]
                {
                    new { OperationName = name, OperationDisplayName = name, IsEnabled = activeStatus, Interval = retentionDays, StartTime = lastRunTime?.Hour }
                }
            });
            result.ControlServerId = controlServerId;
            return result;
        }

        /// <summary>
        /// The operations configured on the control server (those that run for the server, when one is given).
        /// </summary>
        private List<JToken> Operations(int controlServerId, int serverId)
        {
            return List(Get("control-server/configred-operation?ControlServerId=" + controlServerId + "&ServerId=" + serverId), "ControlServersConfiguredOperation");
        }

        private static object ControlServerInput(ControlServerModel controlServer)
        {
            return new
            {
                controlServer.ControlServerId,
                controlServer.ServerId,
                controlServer.SystemName,
                controlServer.FriendlyName,
                ControlServerIp = controlServer.ControlServerIP,
                controlServer.DomainName,
                controlServer.Url,
                controlServer.UserId,
                controlServer.UserName,
                controlServer.ForAllProvisioningServers,
                controlServer.IsGeneral,
                controlServer.IsHidden
            };
        }

        private HcUriBuilder Route(string route)
        {
            return new HcUriBuilder(GetServiceBaseUrl(), route);
        }

        /// <summary>
        /// The back end's answer to a read, or null when it refused.
        /// </summary>
        private JObject Get(string route)
        {
            using (var response = ServiceClient.GetAsync(GetServiceBaseUrl() + route).Result)
            {
                return response.IsSuccessStatusCode ? JObject.Parse(response.Content.ReadAsStringAsync().Result) : null;
            }
        }

        private static List<JToken> List(JObject answer, string name)
        {
            return answer != null && answer[name] is JArray ? answer[name].ToList() : new List<JToken>();
        }

        #endregion
    }
}
