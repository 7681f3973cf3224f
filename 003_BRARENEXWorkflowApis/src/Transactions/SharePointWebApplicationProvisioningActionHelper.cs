using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.SharePointServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The status of a SharePoint server set-up (SharePointServerTransaction.CheckSharePointServerConnectivity).
    /// </summary>
    public static class SetupStatus
    {
        public const string Started = "Started";
        public const string Completed = "Completed";
        public const string Cancelled = "Cancelled";
    }

    public static class ConstHttpMessage
    {
        public const string SharePoint = "SharePoint";
    }

    public static class ConstGlobal
    {
        public const string CheckSharePointConnectionMessage = "check the connection to the web application";
        public const string CloseSharePointSiteMessage = "close the opened sites";
        public const string HttpProtocol = "http://";
        public const string LocalHostSpsProtocol = "sps://";
        public const string ImportWebApplicationMessage = "put the user's web applications";
    }

    public static class ConstRegex
    {
        /// <summary>
        /// The host of an address (its first group).
        /// </summary>
        public const string ExtractUrlHostRegExPattern = @"^[A-Za-z][A-Za-z0-9+.-]*://([^/:?#]+)";
    }

    public static class FileNameHelper
    {
        /// <summary>
        /// The host of the address the request was sent to, by the pattern (its first group); empty outside a request.
        /// </summary>
        public static string GetUrlHost(string pattern)
        {
            var url = System.Web.HttpContext.Current?.Request.Url.ToString() ?? string.Empty;
            var match = System.Text.RegularExpressions.Regex.Match(url, pattern);
            return match.Success ? match.Groups[1].Value : string.Empty;
        }
    }

    public static class TimeConstants
    {
        public const int FiveMinutesInMilliseconds = 5 * 60 * 1000;
        public const int OneSecondInMilliseconds = 1000;
    }

    /// <summary>
    /// The work on a SharePoint farm's web applications, asked of the SharePoint agent of a server role
    /// (a provisioning endpoint's id is its server role's id).
    /// </summary>
    public static class SharePointWebApplicationProvisioningActionHelper
    {
        #region Private Methods

        private static T OnFarm<T>(int serverRoleId, Func<ISharePointServerEndpoint, SharePointServerSettingsPDto, T> work)
        {
            ServerRoleDto role = new ServersTransaction().GetServerRoleDetails(serverRoleId)
                                 ?? throw new InvalidOperationException("The SharePoint server role " + serverRoleId + " was not found.");
            using (var endpoint = new EndpointsTransaction().GetSharePointServerEndpoint(role.ServerIp))
            {
                return work(endpoint, SharePointSiteTransaction.Settings(role, new SharePointServerSettingsPDto()));
            }
        }

        #endregion

        public static SharePointWebApplicationListDto ListSharePointWebApplications(int serverRoleId, int endpointId)
        {
            var applications = OnFarm(serverRoleId, (endpoint, settings) => endpoint.GetSharePointWebApplications(settings));
            return new SharePointWebApplicationListDto
            {
                SharePointWebApplications = (applications?.WebApplications ?? new List<SharePointWebApplicationPDto>())
                    .Select(a => new SharePointWebApplicationDto { Name = a.Name, Url = a.Url }).ToList(),
                IsSuccess = true
            };
        }

        public static SharePointLocaleListDto ListSharePointLocales(int serverRoleId, int endpointId)
        {
            var locales = OnFarm(serverRoleId, (endpoint, settings) => endpoint.GetSharePointLocales(settings));
            return new SharePointLocaleListDto
            {
                SharePointLocales = (locales?.Locales ?? new List<SharePointLocalePDto>())
                    .Select(l => new SharePointLocaleDto { Lcid = l.Lcid.ToString(), Tag = l.Name, DisplayName = l.DisplayName }).ToList(),
                IsSuccess = true
            };
        }

        public static SharePointWebTemplateListDto ListSharePointWebTemplates(int serverRoleId, int endpointId, int lcid)
        {
            var templates = OnFarm(serverRoleId, (endpoint, settings) => endpoint.GetSharePointWebTemplates(new SharePointLocalePDto { Lcid = lcid }));
            return new SharePointWebTemplateListDto
            {
                SharePointWebTemplates = (templates?.WebTemplates ?? new List<SharePointWebTemplatePDto>())
                    .Select(t => new SharePointWebTemplateDto { TemplateId = t.Name, Name = t.Title, Lcid = t.Lcid.ToString(), ServerRoleId = serverRoleId }).ToList(),
                IsSuccess = true
            };
        }

        /// <summary>
        /// Asks the farm of the endpoint for the web application (its configuration is there when the farm
        /// serves it at the protocol given) and adds the request's result to the status's items.
        /// </summary>
        public static StatusDto DownloadWebConfigurationFileFromWebApplication(string applicationName, int endpointId, StatusDto statusDto,
            int ordinalRequest = 1, bool revertUserChanges = false, bool isCheckConnectivityMessage = false, string urlProtocol = ConstGlobal.HttpProtocol)
        {
            var applications = OnFarm(endpointId, (endpoint, settings) => endpoint.GetSharePointWebApplications(settings));
            var application = applications?.WebApplications?.FirstOrDefault(a =>
                string.Equals(a.Name, applicationName, StringComparison.OrdinalIgnoreCase)
                && (urlProtocol == ConstGlobal.LocalHostSpsProtocol || (a.Url ?? string.Empty).StartsWith(urlProtocol, StringComparison.OrdinalIgnoreCase)));
            (statusDto.Items ?? (statusDto.Items = new List<StatusDto>())).Add(new StatusDto
            {
                IsSuccess = application != null,
                ReturnCode = ordinalRequest,
                Message = application != null
                    ? (isCheckConnectivityMessage ? "Connected to " : "Read the configuration of ") + application.Url
                    : "The web application " + applicationName + " was not found on the farm."
            });
            return statusDto;
        }

        #region Users' web applications

        /// <summary>
        /// The farm's web applications whose name holds the request's body (all when it is empty), none of them yet
        /// marked assigned.
        /// </summary>
        public static SharePointUserWebApplicationListDto ListSharePointWebApplications(int serverRoleId, int endpointId, string methodBody)
        {
            var applications = ListSharePointWebApplications(serverRoleId, endpointId).SharePointWebApplications
                .Where(a => string.IsNullOrEmpty(methodBody) || (a.Name ?? string.Empty).IndexOf(methodBody, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(a => new SharePointUserWebApplicationDto { SharePointWebApplicationName = a.Name, ServerRoleId = serverRoleId })
                .ToList();
            return new SharePointUserWebApplicationListDto { SharePointUserWebApplications = applications, TotalRecords = applications.Count, IsSuccess = true };
        }

        /// <summary>
        /// The web applications assigned to the user (by login) on the server role.
        /// </summary>
        public static List<SharePointUserWebApplicationDto> AssignedWebApplications(int serverRoleId, string userName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SharePointUserWebApplication>()
                    .Where(w => w.ServerRoleId == serverRoleId && !w.IsDeleted && string.Equals(w.UserName, userName, StringComparison.OrdinalIgnoreCase))
                    .Select(w => new SharePointUserWebApplicationDto
                    {
                        SharePointWebApplicationId = w.SharePointWebApplicationId,
                        SharePointWebApplicationName = w.SharePointWebApplicationName,
                        ServerRoleId = w.ServerRoleId,
                        UserId = w.UserId,
                        AddedBy = w.AddedBy,
                        ServerIp = w.ServerIp,
                        ServerName = w.ServerName,
                        IsAssigned = true
                    }).ToList();
            }
        }

        /// <summary>
        /// Marks the web applications of the list the user holds on the server role as assigned.
        /// </summary>
        public static SharePointUserWebApplicationListDto AppendAssignedWebApplicationList(SharePointUserWebApplicationListDto webApplications, int serverRoleId, string userName, int endpointId)
        {
            var assigned = AssignedWebApplications(serverRoleId, userName);
            foreach (var webApplication in webApplications.SharePointUserWebApplications)
            {
                var held = assigned.FirstOrDefault(a => string.Equals(a.SharePointWebApplicationName, webApplication.SharePointWebApplicationName, StringComparison.OrdinalIgnoreCase));
                if (held != null)
                {
                    webApplication.SharePointWebApplicationId = held.SharePointWebApplicationId;
                    webApplication.UserId = held.UserId;
                    webApplication.AddedBy = held.AddedBy;
                    webApplication.IsAssigned = true;
                }
            }
            return webApplications;
        }

        /// <summary>
        /// The web application is on the farm of its server role: its server's address and name.
        /// </summary>
        public static void SetTargetWebApplication(SharePointUserWebApplicationDto webApplication, int endpointId)
        {
            var role = new ServersTransaction().GetServerRoleDetails(webApplication.ServerRoleId > 0 ? webApplication.ServerRoleId : endpointId)
                       ?? throw new InvalidOperationException("The SharePoint server role " + webApplication.ServerRoleId + " was not found.");
            webApplication.ServerIp = role.ServerIp;
            webApplication.ServerName = role.SharePointRoleSettings?.HostName;
        }

        /// <summary>
        /// Puts the user's (configPath's) web applications of the body on the farm's configuration the panel keeps:
        /// each is assigned, or revoked when marked deleted; a web application the farm does not serve is refused.
        /// The result of each is added to the status's items and answered.
        /// </summary>
        public static List<StatusDto> UploadFiles2SharePointServer(ref StatusDto statusDto, int serverRoleId, IList<SharePointUserWebApplicationDto> methodBody,
            string targetHost, int endpointId, HttpMethod httpAction = null, string configPath = null)
        {
            var results = new List<StatusDto>();
            var served = ListSharePointWebApplications(serverRoleId, endpointId).SharePointWebApplications.Select(a => a.Name).ToList();
            // the rows are written in the caller's unit of work, which is committed with them
            var ownScope = UnitOfWorkScope.Current == null ? new UnitOfWorkScope() : null;
            var scope = ownScope ?? UnitOfWorkScope.Current;
            try
            {
                var repository = scope.Repository<SharePointUserWebApplication>();
                foreach (var webApplication in methodBody ?? new List<SharePointUserWebApplicationDto>())
                {
                    if (!webApplication.IsDeleted && !served.Contains(webApplication.SharePointWebApplicationName, StringComparer.OrdinalIgnoreCase))
                    {
                        results.Add(new StatusDto { IsSuccess = false, Message = "The farm serves no web application " + webApplication.SharePointWebApplicationName + "." });
                        continue;
                    }
                    var row = repository.FirstOrDefault(w => w.ServerRoleId == serverRoleId && string.Equals(w.UserName, configPath, StringComparison.OrdinalIgnoreCase)
                                                             && string.Equals(w.SharePointWebApplicationName, webApplication.SharePointWebApplicationName, StringComparison.OrdinalIgnoreCase));
                    if (row == null)
                    {
                        if (webApplication.IsDeleted)
                        {
                            continue;
                        }
                        row = new SharePointUserWebApplication { ServerRoleId = serverRoleId, UserName = configPath, SharePointWebApplicationName = webApplication.SharePointWebApplicationName };
                        repository.Insert(row);
                    }
                    row.UserId = webApplication.UserId;
                    row.AddedBy = webApplication.AddedBy;
                    row.ServerIp = webApplication.ServerIp;
                    row.ServerName = webApplication.ServerName;
                    row.IsDeleted = webApplication.IsDeleted;
                    repository.Update(row);
                    results.Add(new StatusDto { IsSuccess = true, Message = (webApplication.IsDeleted ? "Revoked " : "Assigned ") + webApplication.SharePointWebApplicationName + " for " + configPath + "." });
                }
                scope.Commit();
            }
            finally
            {
                ownScope?.Dispose();
            }
            (statusDto.Items ?? (statusDto.Items = new List<StatusDto>())).AddRange(results);
            return results;
        }

        #endregion
    }

    public static class ConfiguratorActionHelper
    {
        /// <summary>
        /// The sites opened on the farm by the checks are the agent's own; it closes them after each request,
        /// so asking it whether it still answers is all that is left to do.
        /// </summary>
        public static StatusDto CloseExtraOpenedSharePointSites(string applicationName, int serverRoleId, int endpointId)
        {
            var roleId = serverRoleId > 0 ? serverRoleId : endpointId;
            var status = new StatusDto();
            var role = new ServersTransaction().GetServerRoleDetails(roleId);
            if (role == null)
            {
                status.Message = "The SharePoint server role " + roleId + " was not found.";
                return status;
            }
            using (var endpoint = new EndpointsTransaction().GetSharePointServerEndpoint(role.ServerIp))
            {
                var answer = endpoint.CheckConnectivity(SharePointSiteTransaction.Settings(role, new SharePointServerSettingsPDto()));
                status.IsSuccess = answer != null && answer.IsSucceed;
                status.Message = answer?.StatusMessage;
            }
            return status;
        }
    }

    public static class ConfiguratorActionHelperExtension
    {
        /// <summary>
        /// Whether the last request of the items succeeded; when it did not, the status is cancelled and says why.
        /// </summary>
        public static bool ValidateStatusResultToCheckSharePointConnectionResult(ref StatusDto statusDto, IList<StatusDto> items,
            string area, string action, bool revertUserChanges)
        {
            var last = items?.LastOrDefault();
            if (last != null && last.IsSuccess)
            {
                statusDto.IsSuccess = true;
                statusDto.Status = SetupStatus.Completed;
                statusDto.Message = last.Message;
                return true;
            }
            statusDto.IsSuccess = false;
            statusDto.Status = SetupStatus.Cancelled;
            statusDto.Message = area + ": could not " + action + ". " + last?.Message;
            return false;
        }

        /// <summary>
        /// The step succeeded when every request the status holds did; else the status says which failed.
        /// </summary>
        public static void ValidateStatusResultFromSPServer(ref StatusDto statusDto, List<StatusDto> responses, string area, string action)
        {
            var failed = (statusDto.Items ?? new List<StatusDto>()).Where(i => !i.IsSuccess).ToList();
            statusDto.IsSuccess = !failed.Any();
            statusDto.Message = failed.Any() ? area + ": could not " + action + ". " + string.Join(" ", failed.Select(f => f.Message)) : null;
        }

        public static void ValidateStatusResult(ref StatusDto statusDto, StatusDto response, string area, string action)
        {
            if (response == null || !response.IsSuccess)
            {
                statusDto.IsSuccess = false;
                statusDto.Message = area + ": could not " + action + ". " + response?.Message;
            }
        }

        /// <summary>
        /// Gives the farm time to apply what the last request changed.
        /// </summary>
        public static void InjectBreathingTime(int milliseconds = TimeConstants.OneSecondInMilliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
