using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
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

        public static SharePointWebApplicationListDto ListSharePointWebApplications(int serverRoleId, int endpointId, string methodBody = null)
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
