using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Linq;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Dns;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here passes the ValidateRights filter first and then its own CheckPermission
    /// call for a specific action constant.
    /// </summary>
    [RoutePrefix("dns-zones")]
    [ValidateRights]
    public class DnsController : BaseController
    {
        #region Transaction Access

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IDnsTransaction _dnsTransaction;
        private readonly IWebsitesTransaction _webSiteTransaction;
        private readonly ICustomerSettingTransaction customerSettingTransaction;
        private readonly IServersTransaction _serversTransaction;


        #endregion

        #region Constructor

        /// <summary>
        /// Only five of the injected transactions are stored; the other arguments are accepted for
        /// container resolution but not kept.
        /// </summary>
        public DnsController(IDnsTransaction dnsTransaction, IUserPermissionsTransaction userPermTransaction,
            IWebsitesTransaction webSiteTransaction,
            ICustomerSettingTransaction customerSettingTransaction, IServersTransaction serversTransaction,
            ICResourceTransaction cresTransaction, IProviderTransaction providerTransaction)
        {
            _serversTransaction = serversTransaction;
            _userPermTransaction = userPermTransaction;
            _dnsTransaction = dnsTransaction;
            _webSiteTransaction = webSiteTransaction;
            this.customerSettingTransaction = customerSettingTransaction;
        }

        #endregion

        #region Reseller Dns
        /// <summary>
        /// Add new default reseller DNS
        /// </summary>
        /// <param name="input">object representing the reseller DNS</param>
        /// <returns>API response</returns>
        [HttpPost]
        [Audit("ResellerDnss", "AddResellerDns", "", "input.DisplayName")]
        [Route("reseller-dns")]
        [ValidateModel]
        public HttpResponseMessage AddResellerDns(ResellerDnsDto input)
        {
            // A missing conditional user id is turned into 0 before the permission check, so
            // CheckPermission never sees null here.
            var conditionalApiUserId = GetConditionalApiUserId(input.OwnerId) ?? 0;
            var validApiUserId = this.CheckPermission(ActionConstants.AddResellerDns, conditionalApiUserId);
            // CheckPermission signals refusal with 0; any other value is the user id the action
            // runs as.
            if (validApiUserId != 0)
            {
                // An owner has one set of reseller name servers: a second one is a conflict (409).
                input.OwnerId = conditionalApiUserId;
                if (this._dnsTransaction.GetResellerNsSettings(conditionalApiUserId) != null)
                {
                    throw new ConflictException("DNS with the same name already exists, please use another name");
                }

                var dnsResult = this._dnsTransaction.AddResellerNsSettings(input);
                if (dnsResult.IsSuccess)
                {
                    // The response shows the stored record as that owner sees it.
                    var output = this._dnsTransaction.GetResellerNsSettings(conditionalApiUserId);
                    return this.Request.CreateResponse(HttpStatusCode.OK, output);
                }

                throw new BadRequestException();
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        /// <summary>
        /// Get reseller DNS detail
        /// </summary>
        /// <param name="ownerId">Owner ID</param>
        /// <returns>API response</returns>
        [HttpGet]
        [Route("reseller-dns/{ownerId:int:min(1)}")]
        public HttpResponseMessage GetResellerDnsDetail(int ownerId)
        {
            // The route ownerId selects the conditional user id, whose settings are fetched.
            var conditionalApiUserId = GetConditionalApiUserId(ownerId) ?? 0;
            var validApiUserId = this.CheckPermission(ActionConstants.GetResellerDnsDetail, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var output = this._dnsTransaction.GetResellerNsSettings(conditionalApiUserId);
                return this.Request.CreateResponse(HttpStatusCode.OK, output);
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        /// <summary>
        /// Update the reseller DNS of an owner
        /// </summary>
        /// <param name="ownerId">Owner ID</param>
        /// <param name="input">object representing the reseller DNS</param>
        /// <returns>API response</returns>
        [HttpPut]
        [Route("reseller-dns/{ownerId:int:min(1)}")]
        [Audit("ResellerDns", "UpdateResellerDns", "input.ResellerDnsId", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateResellerDns(int ownerId, ResellerDnsDto input)
        {
            var conditionalApiUserId = GetConditionalApiUserId(ownerId) ?? 0;

            var validApiUserId = this.CheckPermission(ActionConstants.UpdateResellerDns, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                input.OwnerId = conditionalApiUserId;
                var updated = this._dnsTransaction.GetResellerNsSettings(conditionalApiUserId) != null
                              && this._dnsTransaction.UpdateResellerNsSettings(input).IsSuccess;
                if (updated)
                {
                    // The response key is DnsZoneId, but it carries the reseller DNS id from the
                    // body, not the ownerId from the route.
                    return this.Request.CreateResponse(HttpStatusCode.OK, new { DnsZoneId = input.ResellerDnsId });
                }

                throw new BadRequestException();
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        /// <summary>
        /// Delete the reseller DNS of an owner
        /// </summary>
        /// <param name="ownerId">Owner ID</param>
        ///<returns>API response</returns>
        [HttpDelete]
        [Route("reseller-dns/{ownerId:int:min(1)}")]
        [Audit("ResellerDns", "DeleteResellerDns", "ownerId", "")]
        public HttpResponseMessage DeleteResellerDns(int ownerId)
        {
            var conditionalApiUserId = GetConditionalApiUserId(ownerId) ?? 0;

            var validApiUserId = this.CheckPermission(ActionConstants.DeleteResellerDns, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                // The acting user and the owner-derived user are passed, so the transaction can tie
                // the deletion to a specific owner.
                var deleted = this._dnsTransaction.DeleteResellerNsSettings(validApiUserId, conditionalApiUserId).IsSuccess;
                if (deleted)
                {
                    return this.Request.CreateResponse(HttpStatusCode.NoContent, "Deleted");
                }

                throw new BadRequestException();
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }
        #endregion


        #region Dsn Zones

        [HttpGet]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage ListAllDnsZones([FromUri]DnsZoneSearchDto searchDto)
        {
            // Unlike the other actions, the conditional id stays nullable here. The same
            // possibly-null value is passed both to CheckPermission and to the listing, so an
            // absent OwnerId (the host asking) lists every owner's zones.
            var conditionalApiUserId = GetConditionalApiUserId(searchDto.OwnerId);
            var validApiUserId = this.CheckPermission(ActionConstants.GetDnsZones, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                searchDto.OwnerId = conditionalApiUserId ?? 0;
                var output = this._dnsTransaction.ListAllDnsZones(searchDto);
                return this.Request.CreateResponse(HttpStatusCode.OK, output);
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("DnsZones", "AddDnsZone", "", "input.DisplayName")]
        public HttpResponseMessage AddDnsZone(DnsZoneDto input)
        {
            var conditionalApiUserId = GetConditionalApiUserId(input.OwnerId) ?? 0;

            var validApiUserId = CheckPermission(ActionConstants.AddDnsZone, conditionalApiUserId);

            if (validApiUserId != 0)
            {
                // The zone goes on the DNS server role chosen, and as a secondary on the further
                // name servers that role names.
                input.OwnerId = conditionalApiUserId;
                input.ModifiedBy = validApiUserId;
                var serverRole = _serversTransaction.GetServerRoleDetails(input.ServerRoleId);
                var further = FurtherDnsRoles(serverRole);
                var dnsZoneResult = _dnsTransaction.AddDnsZone(input, serverRole, further[0], further[1], further[2]);
                if (!dnsZoneResult.IsSuccess)
                {
                    throw new BadRequestException(dnsZoneResult.Message);
                }

                return Request.CreateResponse(HttpStatusCode.Created, new { DnsZoneId = dnsZoneResult.DnsZoneId });
            }

            return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpGet]
        [Route("{dnsZoneId:int:min(1)}")]
        public HttpResponseMessage GetDnsZoneDetail(int dnsZoneId)
        {
            // The zone names its owner, whose rights the caller must have; the zone's records
            // come from its DNS server.
            var output = this._dnsTransaction.GetDnsZoneDetails(dnsZoneId);
            var conditionalApiUserId = GetConditionalApiUserId(output.OwnerId);
            var validApiUserId = output.DnsZoneId == 0 ? 0 : this.CheckPermission(ActionConstants.GetDnsZoneDetail, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var serverRole = _serversTransaction.GetServerRoleDetails(output.ServerRoleId);
                output.ZoneSettings = this._dnsTransaction.GetDNsZoneFile(output.OwnerId, output.DnsZoneName, serverRole).ZoneSettings;
                output.DnsServerIp = serverRole.ServerIp;
                output.IsSuccess = true;
                return this.Request.CreateResponse(HttpStatusCode.OK, output);
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpPut]
        [Route("{dnsZoneId:int:min(1)}")]
        [ValidateModel]
        [Audit("DnsZone", "UpdateDnsZone", "input.DnsZoneId", "")]
        public HttpResponseMessage UpdateDnsZone(int dnsZoneId, UpdateDnsZoneDto input)
        {
            // The zone to update is taken from input.DnsZoneId. The audit attribute and the
            // response use the same body value, not the route dnsZoneId.
            var dnsZone = this._dnsTransaction.GetDnsZoneDetails(input.DnsZoneId);
            var conditionalApiUserId = GetConditionalApiUserId(dnsZone.OwnerId);
            var validApiUserId = dnsZone.DnsZoneId == 0 ? 0 : this.CheckPermission(ActionConstants.UpdateDnsZone, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                dnsZone.ModifiedBy = validApiUserId;
                var updated = this._dnsTransaction.UpdateDnsZone(dnsZone, input, _serversTransaction.GetServerRoleDetails(dnsZone.ServerRoleId));
                if (updated.IsSuccess)
                {
                    return this.Request.CreateResponse(HttpStatusCode.OK, new { DnsZoneId = input.DnsZoneId });
                }

                throw new BadRequestException(updated.Message);
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpDelete]
        [Route("{dnsZoneId:int:min(1)}")]
        [Audit("DnsZone", "DeleteDnsZone", "dnsZoneId", "")]
        public HttpResponseMessage DeleteDnsZone(int dnsZoneId)
        {
            var dnsZone = this._dnsTransaction.GetDnsZoneDetails(dnsZoneId);
            var conditionalApiUserId = GetConditionalApiUserId(dnsZone.OwnerId);

            var validApiUserId = dnsZone.DnsZoneId == 0 ? 0 : this.CheckPermission(ActionConstants.DeleteDnsZone, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                // The zone is removed from its DNS server and the secondaries of that role's
                // further name servers, then its row.
                var serverRole = _serversTransaction.GetServerRoleDetails(dnsZone.ServerRoleId);
                var further = FurtherDnsRoles(serverRole);
                var deleted = this._dnsTransaction.DeleteDnsZone(validApiUserId, dnsZone, serverRole, further[0], further[1], further[2]).IsSuccess;

                // This always answers 200 to an authorised caller, even when nothing was deleted.
                // Clients must read the Deleted flag rather than the status code.
                return this.Request.CreateResponse(HttpStatusCode.OK,
                    new { confirmation = MessageConstants.ConfirmationDeleted, Deleted = deleted });
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        #endregion

        #region Permissions

        /// <summary>
        /// The user an action is done for: the owner the request names, else the caller; null for
        /// the host naming nobody (all owners).
        /// </summary>
        private int? GetConditionalApiUserId(int? ownerId = null)
        {
            if (ownerId.HasValue && ownerId.Value > 0)
            {
                return ownerId;
            }
            return ConditionalApiUserId > 0 ? ConditionalApiUserId : (int?)null;
        }

        /// <summary>
        /// The caller's id when its role permits the action and it has rights over the user the
        /// action is done for (itself, or the host or reseller above that user); 0 when refused.
        /// </summary>
        private int CheckPermission(string action, int? conditionalApiUserId)
        {
            var apiUserId = ApiUserId;
            if (apiUserId == 0 || !_userPermTransaction.ValidateUserRolePermissions(apiUserId, action, Request.Method))
            {
                return 0;
            }
            var ownerId = conditionalApiUserId ?? 0;
            return ownerId == 0 || ownerId == apiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, ownerId) ? apiUserId : 0;
        }

        /// <summary>
        /// The second, third and fourth name servers of a DNS role, as the roles that hold them
        /// (null where the role names none).
        /// </summary>
        private ServerRoleDto[] FurtherDnsRoles(ServerRoleDto serverRole)
        {
            var settings = serverRole.DnsRoleSettings ?? new DnsServerRole();
            return new[] { settings.SecondaryEnabled ? settings.Ns2ServerRoleId : 0, settings.Ns3Enabled ? settings.Ns3ServerRoleId : 0, settings.Ns4Enabled ? settings.Ns4ServerRoleId : 0 }
                .Select(id => id > 0 ? _serversTransaction.GetServerRoleDetails(id) : null).ToArray();
        }

        /// <summary>
        /// The names of the DNS actions as the roles' permissions name them.
        /// </summary>
        private static class ActionConstants
        {
            public const string AddResellerDns = "Dns-AddResellerDns";
            public const string GetResellerDnsDetail = "Dns-GetResellerDnsDetail";
            public const string UpdateResellerDns = "Dns-UpdateResellerDns";
            public const string DeleteResellerDns = "Dns-DeleteResellerDns";
            public const string GetDnsZones = "Dns-ListDnsZones";
            public const string AddDnsZone = "Dns-AddDnsZone";
            public const string GetDnsZoneDetail = "Dns-GetDnsZoneDetail";
            public const string UpdateDnsZone = "Dns-UpdateDnsZone";
            public const string DeleteDnsZone = "Dns-DeleteDnsZone";
        }

        /// <summary>
        /// The texts of the confirmations the DNS actions answer with.
        /// </summary>
        private static class MessageConstants
        {
            public const string ConfirmationDeleted = "Deleted";
        }

        #endregion
    }
}
