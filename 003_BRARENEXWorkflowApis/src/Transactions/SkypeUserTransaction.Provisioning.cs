using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Skype user transaction's reads of the provisioning API's endpoints, its users' pool endpoints and the
    /// request's client, and the advanced settings it keeps of a user.
    /// </summary>
    public partial class SkypeUserTransaction
    {
        #region Private Methods

        /// <summary>
        /// The OData query of the provisioning API's endpoint with this id.
        /// </summary>
        private static string ConvertToODataParamString(string endpointId)
        {
            return "?$filter=ExternalProvisionEndpointsId eq " + endpointId;
        }

        /// <summary>
        /// The first endpoint of the provisioning API's answer (none when it has none).
        /// </summary>
        private static ProvisionEndpointsV2Dto ExecuteGetProvisionEndpointsV2Dto(HttpResponseMessage response)
        {
            return response.Content.ReadAsAsync<ProvisionEndpointsV2Dto[]>().Result?.FirstOrDefault();
        }

        /// <summary>
        /// The pool endpoint with this id (a new, empty one when there is none).
        /// </summary>
        private static UserPoolProvisioningEndpoints GetEndpoints(int? endpointId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return (endpointId.HasValue ? scope.Repository<UserPoolProvisioningEndpoints>().GetById(endpointId.Value) : null)
                       ?? new UserPoolProvisioningEndpoints();
            }
        }

        /// <summary>
        /// Notes that the user's password changed now.
        /// </summary>
        private static void updatePasswordUpdatedDate(int serviceId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<SkypeUser>().GetById(serviceId);
                if (user == null) return;
                user.PasswordUpdatedDate = DateTime.Now;
                scope.Repository<SkypeUser>().Update(user);
                scope.SaveChanges();
            }
        }

        /// <summary>
        /// The host name of the address the request came from (the address itself when it has none; none outside a request).
        /// </summary>
        private static string GetClientNameFromIP()
        {
            var address = CoreHelper.GetClientIpAddress();
            if (string.IsNullOrEmpty(address)) return null;
            try
            {
                return Dns.GetHostEntry(address).HostName;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return address;
            }
        }

        #endregion

        /// <summary>
        /// Changes the advanced settings kept of a user (those GetSkypeUserAdvancedSettings reads).
        /// </summary>
        public StatusDto UpdateSkypeUserAdvancedSettings(SkypeUserAdvancedPropertiesDto advPropertiesDto)
        {
            if (advPropertiesDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeUser>();
                var skypeUserObj = repository.GetById(advPropertiesDto.SkypeUserId);
                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);
                skypeUserObj.ExternalUserInvalidationTime = advPropertiesDto.InvalidationTime.ToString();
                skypeUserObj.MailAddressS = advPropertiesDto.MailAddressS;
                skypeUserObj.VoicePolicy = advPropertiesDto.VoicePolicy;
                skypeUserObj.VoiceRoutingPolicy = advPropertiesDto.VoiceRoutingPolicy;
                skypeUserObj.ExternalUserImpersonatationPolicy = advPropertiesDto.ImpersonatationPolicy;
                skypeUserObj.UpdatedDate = DateTime.Now;
                repository.Update(skypeUserObj);
                scope.SaveChanges();
            }
            return new StatusDto { IsSuccess = true, Status = Models.Skype.Constants.UpdateUserProperties, Errors = new System.Collections.Generic.List<ErrorDetails>() };
        }
    }
}
