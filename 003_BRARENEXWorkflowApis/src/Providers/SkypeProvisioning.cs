using System;
using System.Collections.Generic;
using System.Net.Http;
using BRARENEX.Provisioning.Endpoints.Models;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Providers
{
    /// <summary>
    /// Enables users on a SIP service and changes them there, through the provisioning API's module of that service
    /// (the setting ProvisioningApiUrl): its pools, and its users by their user principal name. Each answer is a
    /// <see cref="ResultDto"/>; a service that can't be reached answers one whose message starts with ERROR_CONN.
    /// </summary>
    public abstract class SkypeProvisioning
    {
        #region Fields

        private readonly string _module;

        #endregion

        #region Constructors

        protected SkypeProvisioning(string module)
        {
            _module = module;
        }

        #endregion

        #region Users

        /// <summary>
        /// Enables the user; the answer's data is the user as the service keeps it (its UserPrincipalName).
        /// </summary>
        public ResultDto AddUser(SkypeProvisionUser user)
        {
            return Send(HttpMethod.Post, "Users", user);
        }

        /// <summary>
        /// The user principal name the service gave the user it enabled.
        /// </summary>
        public string GetUserPrincipalNameFromResult(ResultDto result)
        {
            return (string)(result?.Data as JObject)?["UserPrincipalName"];
        }

        public ResultDto DeleteUser(SkypeUserDto user)
        {
            return Send(HttpMethod.Delete, UserPath(user), null);
        }

        public ResultDto ChangeUserPassword(SkypeUserDto user, string password)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/password", new { Password = password });
        }

        public ResultDto UpdateUserProperties(SkypeUserModel user)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/general", new
            {
                user.UserName,
                user.DisplayName,
                user.InvitationEmailID,
                user.UseCommonDisplayNumber,
                user.EnterpriseVoiceEnabled,
                user.AccountLocation,
                user.CountryAbbr,
                user.UrgentCallingSite
            });
        }

        public ResultDto UpdateUserTelephonySettings(SkypeUserDto user, string lineUri)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/telephony", new { LineUri = lineUri });
        }

        public ResultDto UpdateAdvancedUserProperties(SkypeUserModel user)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/advanced", new
            {
                user.InBoundBlindTransferEnabled,
                user.InBoundConsultativeTransferEnabled,
                user.OutBoundBlindTransferEnabled,
                user.OutBoundConsultativeTransferEnabled,
                user.BusyOnBusyEnabled,
                user.LocationPolicyDisableCallForward,
                user.LocationPolicyDisableCallGroupRing,
                user.LocationPolicyDisableDelegation,
                user.LocationPolicyDisablePstnReRouting,
                user.LocationPolicyOptimizeDeviceDialing,
                user.LocationPolicyVideoPortalMode,
                user.EnableBDIAlert
            });
        }

        public ResultDto UpdateUserStatus(SkypeUserModel user, bool enabled)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/status", new
            {
                Enabled = enabled,
                user.LocationPolicyDisableCallForward,
                user.LocationPolicyDisableCallGroupRing,
                user.LocationPolicyDisableDelegation,
                user.LocationPolicyDisablePstnReRouting
            });
        }

        public ResultDto UpdateUserForwardingProperties(SkypeUserDto user, SkypeUserForwardingSettingsDto forwarding)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/forwarding", new
            {
                forwarding.ForwardTo,
                forwarding.ForwardImmidiately,
                forwarding.ForwardAfter,
                forwarding.EnableCallForwarding
            });
        }

        /// <summary>
        /// The user's call forwarding as the service keeps it (the answer's data).
        /// </summary>
        public ResultDto GetUserForwardingProperties(SkypeUserDto user)
        {
            return Send(HttpMethod.Get, UserPath(user) + "/forwarding", null);
        }

        public ResultDto UpdateUserPolicyProperties(SkypeUserModel user)
        {
            return Send(HttpMethod.Put, UserPath(user) + "/policies", new
            {
                user.ConferenceDialInPolicy,
                user.GeographicallyRedundantVoicemailEnabled,
                user.VideoInteropServicePolicy,
                user.SfbExchUnifiedMessaging,
                user.LineUri
            });
        }

        #endregion

        #region Pools

        /// <summary>
        /// The service's pools (none when it can't be reached).
        /// </summary>
        public List<SkypeRegistrarPoolDto> GetPools()
        {
            var result = Send(HttpMethod.Get, "Pools", null);
            return (result.Data as JArray)?.ToObject<List<SkypeRegistrarPoolDto>>() ?? new List<SkypeRegistrarPoolDto>();
        }

        #endregion

        #region Private Methods

        private static string UserPath(SkypeUserDto user)
        {
            return "Users/" + Uri.EscapeDataString(user.UserPrincipalName ?? string.Empty);
        }

        private ResultDto Send(HttpMethod method, string path, object body)
        {
            try
            {
                using (var client = BRARENEX.Workflow.Apis.Transactions.HttpClientFactory.CreateMsg(_module))
                {
                    var request = new HttpRequestMessage(method, path);
                    if (body != null)
                    {
                        request.Content = new ObjectContent(body.GetType(), body, new System.Net.Http.Formatting.JsonMediaTypeFormatter());
                    }
                    var response = client.SendAsync(request).Result;
                    var text = response.Content.ReadAsStringAsync().Result;
                    var result = string.IsNullOrEmpty(text) ? new ResultDto() : JObject.Parse(text).ToObject<ResultDto>();
                    result.IsSuccess = result.IsSuccess && response.IsSuccessStatusCode;
                    result.Message = result.Message ?? response.ReasonPhrase;
                    return result;
                }
            }
            catch (AggregateException exception) when (exception.InnerException is HttpRequestException)
            {
                return new ResultDto { Message = Constants.Constants.ERROR_CONN + ": " + exception.InnerException.Message };
            }
        }

        #endregion
    }

    /// <summary>
    /// Users enabled on Skype for Business, through the provisioning API's skype module.
    /// </summary>
    public class SkypeSipProvisioning : SkypeProvisioning
    {
        public SkypeSipProvisioning() : base("skype")
        {
        }
    }

    /// <summary>
    /// Users whose SIP service is Zoom, through the provisioning API's zoom module.
    /// </summary>
    public class ZoomSipProvisioning : SkypeProvisioning
    {
        public ZoomSipProvisioning() : base("zoom")
        {
        }
    }
}
