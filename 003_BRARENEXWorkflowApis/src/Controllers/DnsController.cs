using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Dns;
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
                var dnsResult = this._dnsTransaction.AddResellerDns(input, validApiUserId);
                // The transaction returns a non-negative id on success or a negative code on
                // failure. -1 becomes 409 and -2 becomes 400 with a message, and any other
                // negative value falls through to a plain 400.
                if (dnsResult >= 0)
                {
                    // The new id is passed where the detail lookup's first argument is an id, and
                    // the owner-derived user id is passed as the second, so the response shows the
                    // stored record as that owner sees it.
                    var output = this._dnsTransaction.GetResellerDnsDetail(dnsResult, conditionalApiUserId);
                    return this.Request.CreateResponse(HttpStatusCode.OK, output);
                }

                if (dnsResult == -1)
                {
                    throw new ConflictException("DNS with the same name already exists, please use another name");
                }
                else if (dnsResult == -2)
                {
                    throw new BadRequestException(
                        "Limit of records for this type reached, please remove excessive ones or change the type");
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
            // The route ownerId only selects the conditional user id; the detail itself is fetched
            // with the id returned by the permission check.
            var conditionalApiUserId = GetConditionalApiUserId(ownerId) ?? 0;
            var validApiUserId = this.CheckPermission(ActionConstants.GetResellerDnsDetail, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var output = this._dnsTransaction.GetResellerDnsDetail(validApiUserId, conditionalApiUserId);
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
                var updated = this._dnsTransaction.UpdateResellerDns(input, validApiUserId, conditionalApiUserId);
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
                // The route ownerId, the acting user and the owner-derived user are all passed, so
                // the transaction can tie the deletion to a specific owner.
                var deleted = this._dnsTransaction.DeleteResellerDns(ownerId, validApiUserId, conditionalApiUserId);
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
            // absent OwnerId reaches the transaction unchanged.
            var conditionalApiUserId = GetConditionalApiUserId(searchDto.OwnerId);
            var validApiUserId = this.CheckPermission(ActionConstants.GetDnsZones, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var output = this._dnsTransaction.ListAllDnsZones(conditionalApiUserId, searchDto);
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
                // Whatever id the transaction returns is sent back with 201; no failure code is
                // checked here.
                var dnsZoneResult = _dnsTransaction.AddDnsZone(input, validApiUserId);

                return Request.CreateResponse(HttpStatusCode.Created, new { DnsZoneId = dnsZoneResult });
            }

            return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpGet]
        [Route("{dnsZoneId:int:min(1)}")]
        public HttpResponseMessage GetDnsZoneDetail(int dnsZoneId)
        {
            // No owner is given, so the conditional id comes from the caller alone; access to this
            // particular zone is left to the transaction, which receives the acting user id.
            var conditionalApiUserId = GetConditionalApiUserId();
            var validApiUserId = this.CheckPermission(ActionConstants.GetDnsZoneDetail, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var output = this._dnsTransaction.GetDnsZoneDetail(dnsZoneId, validApiUserId);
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
            var conditionalApiUserId = GetConditionalApiUserId();
            var validApiUserId = this.CheckPermission(ActionConstants.UpdateDnsZone, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                // The zone to update is taken from input.DnsZoneId. The audit attribute and the
                // response use the same body value, not the route dnsZoneId.
                var updated = this._dnsTransaction.UpdateDnsZone(input, validApiUserId);
                if (updated)
                {
                    return this.Request.CreateResponse(HttpStatusCode.OK, new { DnsZoneId = input.DnsZoneId });
                }

                throw new BadRequestException();
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        [HttpDelete]
        [Route("{dnsZoneId:int:min(1)}")]
        [Audit("DnsZone", "DeleteDnsZone", "dnsZoneId", "")]
        public HttpResponseMessage DeleteDnsZone(int dnsZoneId)
        {
            var conditionalApiUserId = GetConditionalApiUserId();

            var validApiUserId = this.CheckPermission(ActionConstants.DeleteDnsZone, conditionalApiUserId);
            if (validApiUserId != 0)
            {
                var deleted = this._dnsTransaction.DeleteDnsZone(dnsZoneId, validApiUserId);
                if (deleted)
                {
                    // Remote DNS records are removed only after the local zone delete has
                    // succeeded and the zone's resource status is true. The domain list is read
                    // after the delete, so that lookup must still work for a deleted zone id.
                    var dnsResourceStatus = this._dnsTransaction.GetDNsResourceStatus(dnsZoneId, validApiUserId);
                    if (dnsResourceStatus)
                    {
                        var dnsApiInput = _dnsTransaction.GetDnsApiInput(dnsZoneId, validApiUserId);
                        foreach (var domain in dnsApiInput.Domains)
                        {

                            // Each domain of the zone is removed one call at a time; if one call
                            // throws, the domains after it are not removed, although the local
                            // delete has already happened.
                            _dnsTransaction.RemoveDnsRecordApi(dnsZoneId, validApiUserId, domain, false);
                        }
                    }
                }

                // This always answers 200 to an authorised caller, even when nothing was deleted.
                // Clients must read the Deleted flag rather than the status code.
                return this.Request.CreateResponse(HttpStatusCode.OK,
                    new { confirmation = MessageConstants.ConfirmationDeleted, Deleted = deleted });
            }

            return this.Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
        }

        #endregion
    }
}
