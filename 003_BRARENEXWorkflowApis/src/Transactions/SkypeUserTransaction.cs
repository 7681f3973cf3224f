/*
 * Manages user records through their whole life: single and bulk creation, listing, detail and
 * settings reads, profile, status, password, forwarding, telephony and policy updates, and
 * deletion. Writes usually follow one order: validate input, load SkypeUser rows through a
 * UnitOfWorkScope repository, call a provisioning API through HttpClientFactory clients whose
 * bodies are read synchronously, stamp audit fields, then save an access log entry. Creation and
 * status changes also move available-license counters on OrganizationLicenseDetail records. Bulk
 * upload runs CheckBulkSkypeUsersFeasibility first. Its static helpers share an in-memory
 * DataTable and feasible and rejected lists. AddBulkSkypeUsers then feeds each feasible user
 * through AddSkypeUser.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using Microsoft.Win32.TaskScheduler;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Timers;
    using System.Web;
    using AutoMapper;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.Logging;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using BRARENEX.Workflow.Apis.Models;
    using BRARENEX.Workflow.Apis.Models.Skype;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;
    using BRARENEX.Workflow.Amazon;
    using System.Transactions;
    using BRARENEX.Workflow.Apis.Models.Report;
    using BRARENEX.Common.Constants;
    using BRARENEX.Workflow.Apis.Models.ServerRoles;
    using BRARENEX.Workflow.Apis.Models.License;
    using BRARENEX.Workflow.Apis.Helper.Enums;

    public partial class SkypeUserTransaction : TransactionBase, ISkypeUserTransaction
    {
        #region Properties

        /// <summary>
        /// AddBulkSkypeUsers reads organization license details through this license transaction.
        /// It must be assigned before that call, because the property is dereferenced without a
        /// null check. AddSkypeUser, UpdateSkypeUserStatus and CheckBulkSkypeUsersFeasibility do
        /// not read it; each resolves its own ILicenseTransaction from TransactionFactory.
        /// </summary>
        public BRARENEX.Workflow.Apis.Transactions.Interfaces.ILicenseTransaction License { get; set; }

        public BRARENEX.Workflow.Apis.Transactions.Interfaces.IEndpointsTransaction Endpoints { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads one Organization by primary key in its own short-lived UnitOfWorkScope and returns
        /// it, or null when no row matches. A zero or negative id returns null at once without
        /// opening a scope. AddSkypeUser calls it only on its non-P2P path, to read
        /// OrganizationSipDomain, and by then OrganizationId has already been checked to be
        /// positive.
        /// </summary>
        private Organization GetOrganizationDetails(int orgId)
        {
            if (orgId <= 0)
                return null;

            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<Organization>();
                var organization = repository.Get(it =>
                     it.Id == orgId).FirstOrDefault();
                return organization;
            }
        }

        #endregion

        /// <summary>
        /// Add new Skype User
        /// </summary>
        /// <param name="skypeUserDto"></param>
        /// <param name="serverRoleDetails"></param>
        public SkypeUserDto AddSkypeUser(SkypeUserDto skypeUserDto,
            ServerRoleDto serverRoleDetails)
        {
            // Creation runs in a fixed order: argument checks, license validation, then an
            // endpoint-type branch that builds and PUTs a provisioning payload. After that come
            // mapping to a SkypeUser entity, the insert, a license counter decrement, one
            // SaveChanges, an access log and, for non-P2P users, a task activity log. Any failure
            // before SaveChanges aborts the insert, and the exception reaches the caller
            // unchanged. The ArgumentNullException reports the parameter name "input".
            if (skypeUserDto == null)
                throw new ArgumentNullException("input");

            // A zero or negative OrganizationId is rejected before any license lookup, remote call
            // or database work happens.
            if (skypeUserDto.OrganizationId <= 0)
                throw new InvalidOperationException(
                    ErrorCodes.SkypeUserOrganizationDetailsMissing);

            // ServerId is nullable. The P2P branch requires a value and uses it to pick the
            // endpoint. The other branch writes GetValueOrDefault into the payload, so a missing
            // id is sent as 0. Both branches later pass the raw nullable value to GetEndpoints
            // when they build the stored endpoint record.
            var serverId = skypeUserDto.ServerId;
            SkypeUserDto output;

            try
            {
                //Before user creation validates the license details
                var licenseTransaction =
                    TransactionFactory.Get<ILicenseTransaction>();
                // ValidateSkypeUser supplies the license Details used by the seat checks below. It
                // also supplies the OrganizationObjectGuid written onto the user before the
                // insert. Exceptions it throws reach the caller, because the outer catch rethrows
                // them.
                var orgLicenseDetailsValidated = licenseTransaction
                    .ValidateSkypeUser(skypeUserDto);

                // The scope covers both the provisioning PUT and the database insert. The PUT is
                // made first, and no later step in this method reverses it. If the insert, the
                // license update or SaveChanges throws afterwards, the provisioning side keeps the
                // user while no SkypeUser row is saved.
                using (var scope = new UnitOfWorkScope())
                {
                    var provEndpointObj = new DAL.Entities.UserPoolProvisioningEndpoints();

                    //validating user plan count before creation of user
                    var orgLicenseDetail = orgLicenseDetailsValidated.Details.FirstOrDefault(u => u.IsOnline);

                    // orgLicenseDetail is the first Details entry whose IsOnline is true, or null
                    // if there is none. Both branches read a counter from it directly, so such an
                    // entry must exist; the null checks near the insert only guard the later
                    // decrement. P2P users are checked against P2PAvailableLicenses. All other
                    // endpoint types are checked against IOAvailableLicenses and
                    // SfBAvailableLicenses.
                    if (skypeUserDto.EndPointType == Constants.EndPointType.P2P)
                    {
                        var availableLicCount =
                            orgLicenseDetail.P2PAvailableLicenses;
                        // A count of zero or less means no seat is left. Example:
                        // P2PAvailableLicenses 1 passes here and drops to 0 in the decrement after
                        // the insert, so the next P2P add for the same organization throws
                        // LicenseUserPlanCountExceeded.
                        if (availableLicCount <= 0)
                            throw new InvalidOperationException(
                                ErrorCodes.LicenseUserPlanCountExceeded);
                        else
                        {
                            // Pool name and server id are checked only after the seat count. A
                            // request missing both, on an organization with no P2P seats left,
                            // therefore reports the license error first.
                            if (string.IsNullOrWhiteSpace(skypeUserDto.ServerName))
                                throw new InvalidOperationException(
                                ErrorCodes.SkypeUserPoolNameMissing);

                            if (!serverId.HasValue)
                                throw new InvalidOperationException(
                                ErrorCodes.SkypeUserServerDetailsMissing);

                            //if a specific server Id is passed in and return the corresponding FQDN value
                            var getProvBladeDetails =
                                    ProvisioningManager.GetEndpoints(ConvertToODataParamString(serverId.ToString()));

                            // GetEndpoints is filtered by the given server id through
                            // ConvertToODataParamString, and the helper turns the response into a
                            // payload object. Null means the server id matched no provisioning
                            // endpoint. This payload object is then filled with the user's fields
                            // and sent, so endpoint data and user data travel in one object.
                            var provPayLoad =
                                ExecuteGetProvisionEndpointsV2Dto(getProvBladeDetails);
                            if (provPayLoad == null)
                                throw new InvalidOperationException(
                                    ErrorCodes.SkypeUserEndpointsIdMissing);

                            // The endpoint's SipDomain may list several domains separated by
                            // semicolons or commas; semicolons become commas before the split. The
                            // user's SipDomain must equal one entry exactly, with case kept and no
                            // trimming. Example: "a1;b1" splits into "a1" and "b1", so "b1"
                            // passes. "a1; b1" yields " b1" with a leading space, so "b1" would
                            // not match. A blank endpoint SipDomain skips this check.
                            if (!string.IsNullOrWhiteSpace(provPayLoad.SipDomain))
                            {
                                var domainArray = provPayLoad.SipDomain.Replace(";", ",");
                                var domains = domainArray.Split(',');
                                if (!domains.Contains(skypeUserDto.SipDomain))
                                    throw new InvalidOperationException(
                                        ErrorCodes.SkypeUserSipDomainInvalid);
                            }

                            // Copies the request's profile values, blocking flags and policy names
                            // onto the endpoint payload field by field. The web service port is
                            // sent as 0 on both branches.
                            provPayLoad.ExternalUserTelephoneNumber = skypeUserDto.Number;
                            provPayLoad.ExternalUserWebServicePassword = skypeUserDto.Password;
                            provPayLoad.ExternalUserDisplayName = skypeUserDto.DisplayName;
                            provPayLoad.ExternalUserGivenName = skypeUserDto.GivenName;
                            provPayLoad.ExternalUserMiddleName = skypeUserDto.MiddleName;
                            provPayLoad.ExternalUserWebServicePort = 0;
                            provPayLoad.ExternalUserDisableExternalChat = skypeUserDto.BlockExternalChats;
                            provPayLoad.ExternalUserURI = skypeUserDto.Uri;
                            provPayLoad.ExternalUserAD = skypeUserDto.AdDn;
                            provPayLoad.ExternalUserDisableExternalFileTransfers = skypeUserDto.BlockExternalFileTransfers;
                            provPayLoad.ExternalUserDisableExternalMessaging = skypeUserDto.BlockExternalMessages;
                            provPayLoad.ExternalUserDisableExternalMultiwayVideoConferences = skypeUserDto.BlockExternalVideoConferencing;
                            provPayLoad.ExternalUserDisablePublicCallInsAndConferenceCalls = skypeUserDto.BlockPublicCalls;
                            provPayLoad.ExternalUserDisableRemoteDesktopSharing = skypeUserDto.BlockRemoteDesktopSharing;
                            provPayLoad.ExternalUserDisableVideo = skypeUserDto.BlockIncomingVideo;
                            provPayLoad.ExternalUserEmailAddresses = skypeUserDto.EmailAddresses;
                            provPayLoad.ExternalUserFriendlyName = skypeUserDto.FriendlyName;
                            provPayLoad.ExternalUserHosted = skypeUserDto.Hosted;
                            provPayLoad.ExternalUserIPPhonePolicy = skypeUserDto.IpPhonePolicy;
                            provPayLoad.ExternalUserIPTelephony = skypeUserDto.IpPhone;
                            provPayLoad.ExternalUserMaximumNumberOfContacts = skypeUserDto.MaxNumberOfContacts;
                            provPayLoad.ExternalUserMcxAPISupported = skypeUserDto.McxApiSupported;
                            provPayLoad.ExternalUserMustChangePassword = skypeUserDto.MustChangePassword;
                            provPayLoad.ExternalUserMcxAPISupported = skypeUserDto.McxServiceSupported;
                            provPayLoad.ExternalUserProxyAddresses = skypeUserDto.ProxyAddresses;
                            provPayLoad.ExternalUserSAMAccountName = skypeUserDto.UserAccountName;
                            provPayLoad.ExternalUserSimpleName = skypeUserDto.SimpleName;
                            provPayLoad.ExternalUserTenantDialPlanName = skypeUserDto.TenantDialPlan;
                            provPayLoad.ExternalUserTimeZoneName = skypeUserDto.TimeZone;
                            provPayLoad.ExternalUserUserPrincipalName = skypeUserDto.UserPrincipalName;
                            provPayLoad.ExternalUserVoicePolicy = skypeUserDto.VoicePolicy;

                            // OrganizationObjectGuid here is whatever the caller supplied. The
                            // value from license validation is written onto the DTO only after
                            // provisioning succeeds, so the payload and the stored row can hold
                            // different values if the two disagree.
                            provPayLoad.ExternalServicePoolName = skypeUserDto.ServerName;
                            provPayLoad.ExternalOrgObjectGuId = skypeUserDto.OrganizationObjectGuid;
                            provPayLoad.ExternalProvisionEndpointsId = serverId.GetValueOrDefault();
                            // The request DTO is converted to the provisioning type SkypeUserDTO.
                            // The endpoint payload is attached to it before the PUT, so the API
                            // receives user and endpoint data in one body.
                            var userDALObj = CoreHelper.ConvertObject<SkypeUserDto, SkypeUserDTO>(skypeUserDto);
                            CoreHelper.ConvertRecord(userDALObj, string.Empty);

                            userDALObj.ExternalProvEndpoints = provPayLoad;

                            userDALObj.ExternalUserImpersonatationPolicy = skypeUserDto.ImpersonatationPolicy;
                            // Both modified-date fields get the same UtcNow value, so they compare
                            // equal on a new user. ExternalInsertedDate below uses local time
                            // instead, so code that compares these stamps has to allow for two
                            // different clocks.
                            userDALObj.ExternalUserImpLastModifiedDate = DateTime.UtcNow;
                            userDALObj.ExternalUserAdvancedPropsLastModifiedDate =
                                userDALObj.ExternalUserImpLastModifiedDate;

                            userDALObj.ExternalInsertedDate = DateTime.Now;
                            userDALObj.ExternalUpdatedDate = null;
                            userDALObj.ExternalIsOnlineUser = skypeUserDto.IsOnlineUser;

                            // NoContent is passed as the expected status, and the body is read
                            // synchronously through .Result as Response. Provisioning counts as
                            // failed only when IsSuccess is false. That raises
                            // SkypeUserProvisioningError and stops the method before anything is
                            // inserted.
                            var client = HttpClientFactory.CreateTenantAcceptHeader(
                                Constants.ProvisioningAPITenantModule);

                            var result = client.Put(Constants.ProvisioningAPIUsersUrl, userDALObj,
                                HttpStatusCode.NoContent);
                            var response = result.Content.ReadAsAsync<Response>().Result;

                            if (response.IsSuccess == false)
                            {
                                throw new InvalidOperationException(ErrorCodes.SkypeUserProvisioningError);
                            }

                            // Marks the request DTO active, so the entity mapped from it is
                            // inserted active. The flag is set on the caller's own object, so the
                            // caller sees the change.
                            skypeUserDto.IsActive = true;
                        }
                    }
                    else
                    {
                        // Non-P2P checks run in this order: pool name, IO seats, serverRoleDetails
                        // present, SfB seats, then the provisioning endpoint lookup. The first
                        // failing check throws. IsActive is set on the caller's DTO right after
                        // the IO check, so a later failure still leaves that DTO marked active.
                        if (string.IsNullOrWhiteSpace(skypeUserDto.ServerName))
                            throw new InvalidOperationException(ErrorCodes.SkypeUserPoolNameMissing);

                        
                        var ioUserPlanCount = orgLicenseDetail.IOAvailableLicenses;
                        if (ioUserPlanCount <= 0)
                            throw new InvalidOperationException(
                                ErrorCodes.LicenseUserPlanCountExceeded);
                        else skypeUserDto.IsActive = true;


                        // serverRoleDetails is required for every non-P2P add; a null value fails
                        // here with ServerRoleDetailsNotFound.
                        if (serverRoleDetails == null)
                        {
                            throw new InvalidOperationException(ErrorCodes.ServerRoleDetailsNotFound);
                        }

                        //Validating Organisation Is On SFB Server
                        if (orgLicenseDetail.SfBAvailableLicenses <= 0)
                        {
                            throw new InvalidOperationException(ErrorCodes.SfBLicensExceeds);
                        }

                        // This branch takes the default provisioning endpoint rather than the one
                        // chosen by ServerId. ServerId reaches the payload only as
                        // ExternalProvisionEndpointsId, or as 0 when it is null.
                        var getProvBladeDetails = ProvisioningManager.GetProvisioningEndpointDetails(false);
                        var provPayLoad =
                            ExecuteGetProvisionEndpointsV2Dto(getProvBladeDetails);
                        if (provPayLoad == null)
                            throw new InvalidOperationException(ErrorCodes.SkypeUserEndpointsIdMissing);

                        //get the sip domain details from organisation
                        var organizationDetail = GetOrganizationDetails(skypeUserDto.OrganizationId);
                        // The organization row must exist, because the lookup result is
                        // dereferenced directly. Its SIP domain goes into the payload as
                        // ExternalOrganizationSIPDomain, next to the user's own SipDomain.
                        var organizationSipDomain = organizationDetail.OrganizationSipDomain;

                        // Uses DisplayName when it is non-empty; otherwise joins GivenName and
                        // MiddleName with one space, and string concatenation treats null as
                        // empty. Example: DisplayName "", GivenName "Ann" and MiddleName null give
                        // "Ann ". DisplayName "Ann B" gives "Ann B".
                        var simpleName = string.IsNullOrEmpty(skypeUserDto.DisplayName) ? (skypeUserDto.GivenName + " " + skypeUserDto.MiddleName) : skypeUserDto.DisplayName;

                        provPayLoad.ExternalUserTelephoneNumber = skypeUserDto.Number;
                        provPayLoad.ExternalUserWebServicePassword = skypeUserDto.Password;
                        provPayLoad.ExternalUserDisplayName = skypeUserDto.DisplayName;
                        provPayLoad.ExternalUserGivenName = skypeUserDto.GivenName;
                        provPayLoad.ExternalUserMiddleName = skypeUserDto.MiddleName;
                        provPayLoad.ExternalUserWebServicePort = 0;
                        provPayLoad.ExternalUserDisableExternalChat = skypeUserDto.BlockExternalChats;
                        provPayLoad.ExternalUserURI = skypeUserDto.Uri;
                        provPayLoad.ExternalUserAD = skypeUserDto.AdDn;
                        provPayLoad.ExternalUserDisableExternalFileTransfers = skypeUserDto.BlockExternalFileTransfers;
                        provPayLoad.ExternalUserDisableExternalMessaging = skypeUserDto.BlockExternalMessages;
                        provPayLoad.ExternalUserDisableExternalMultiwayVideoConferences = skypeUserDto.BlockExternalVideoConferencing;
                        provPayLoad.ExternalUserDisablePublicCallInsAndConferenceCalls = skypeUserDto.BlockPublicCalls;
                        provPayLoad.ExternalUserDisableRemoteDesktopSharing = skypeUserDto.BlockRemoteDesktopSharing;
                        provPayLoad.ExternalUserDisableVideo = skypeUserDto.BlockIncomingVideo;
                        provPayLoad.ExternalUserEmailAddresses = skypeUserDto.EmailAddresses;
                        provPayLoad.ExternalUserFriendlyName = skypeUserDto.FriendlyName;
                        provPayLoad.ExternalUserHosted = skypeUserDto.Hosted;
                        provPayLoad.ExternalUserIPPhonePolicy = skypeUserDto.IpPhonePolicy;
                        provPayLoad.ExternalUserIPTelephony = skypeUserDto.IpPhone;
                        provPayLoad.ExternalUserMaximumNumberOfContacts = skypeUserDto.MaxNumberOfContacts;
                        provPayLoad.ExternalUserMcxAPISupported = skypeUserDto.McxApiSupported;
                        provPayLoad.ExternalUserMustChangePassword = skypeUserDto.MustChangePassword;
                        provPayLoad.ExternalUserMcxAPISupported = skypeUserDto.McxServiceSupported;
                        provPayLoad.ExternalUserProxyAddresses = skypeUserDto.ProxyAddresses;
                        provPayLoad.ExternalUserSAMAccountName = skypeUserDto.UserAccountName;
                        provPayLoad.ExternalUserSimpleName = skypeUserDto.SimpleName;
                        provPayLoad.ExternalUserTenantDialPlanName = skypeUserDto.TenantDialPlan;
                        provPayLoad.ExternalUserTimeZoneName = skypeUserDto.TimeZone;
                        provPayLoad.ExternalUserUserPrincipalName = skypeUserDto.UserPrincipalName;
                        provPayLoad.ExternalUserVoicePolicy = skypeUserDto.VoicePolicy;
                        // Beyond the fields shared with the P2P branch, this payload carries more.
                        // The primary SIP address is sent as both user name and SIP address, and
                        // the number as Dn. ServerName becomes the line server and IpPhone the
                        // enterprise voice flag. Line URI, hosted voice mail, server version and
                        // type, and the computed simple name are also included.
                        provPayLoad.ExternalUserName = skypeUserDto.PrimarySipAddress;
                        provPayLoad.ExternalServicePoolName = skypeUserDto.ServerName;
                        provPayLoad.ExternalOrgObjectGuId = skypeUserDto.OrganizationObjectGuid;
                        provPayLoad.ExternalProvisionEndpointsId = serverId.GetValueOrDefault();
                        provPayLoad.ExternalDisplayName = skypeUserDto.DisplayName;
                        provPayLoad.ExternalDn = skypeUserDto.Number;
                        provPayLoad.ExternalSipDomain = skypeUserDto.SipDomain;
                        provPayLoad.ExternalServerVersion = skypeUserDto.ServerVersion;
                        provPayLoad.ExternalServerType = skypeUserDto.ServerType;
                        provPayLoad.ExternalEnterpriseVoiceEnabled = skypeUserDto.IpPhone;
                        provPayLoad.ExternalSimpleName = simpleName ?? skypeUserDto.Number;
                        provPayLoad.ExternalLineUri = skypeUserDto.LineUri;
                        provPayLoad.ExternalLineServer = skypeUserDto.ServerName;
                        provPayLoad.ExternalSipAddress = skypeUserDto.PrimarySipAddress;
                        provPayLoad.ExternalHostedVoiceMail = skypeUserDto.HostedVoiceMail;
                        // A blank UserPrincipalName falls back to DisplayName. The stored entity
                        // applies the same rule further down, so payload and row agree. Example:
                        // UPN " " with DisplayName "Ann" sends "Ann".
                        provPayLoad.ExternalUserPrincipalName = string.IsNullOrWhiteSpace(skypeUserDto.UserPrincipalName) ? skypeUserDto.DisplayName : skypeUserDto.UserPrincipalName;
                        provPayLoad.ExternalOrganizationSIPDomain = organizationSipDomain;

                        // As on the P2P branch, the conversion runs after the payload is complete,
                        // and the payload is attached to the converted object afterwards.
                        var userDALObj = CoreHelper.ConvertObject<SkypeUserDto, SkypeUserDTO>(skypeUserDto);
                        CoreHelper.ConvertRecord(userDALObj, string.Empty);

                        userDALObj.ExternalProvEndpoints = provPayLoad;

                        userDALObj.ExternalUserImpersonatationPolicy = skypeUserDto.ImpersonatationPolicy;
                        userDALObj.ExternalUserImpLastModifiedDate = DateTime.UtcNow;
                        userDALObj.ExternalUserAdvancedPropsLastModifiedDate =
                            userDALObj.ExternalUserImpLastModifiedDate;

                        userDALObj.ExternalInsertedDate = DateTime.Now;
                        userDALObj.ExternalUpdatedDate = null;

                        // This branch sends to the literal "Users" path, while the P2P branch uses
                        // Constants.ProvisioningAPIUsersUrl. Both expect NoContent and treat
                        // IsSuccess false as a provisioning failure.
                        var client = HttpClientFactory.CreateTenantAcceptHeader(Constants.ProvisioningAPITenantModule);

                        var result = client.Put("Users", userDALObj, HttpStatusCode.NoContent);
                        var response = result.Content.ReadAsAsync<Response>().Result;

                        if (response.IsSuccess == false)
                        {
                            throw new InvalidOperationException(ErrorCodes.SkypeUserProvisioningError);
                        }

                        skypeUserDto.IsActive = true;

                    }

                    //insert the user
                    skypeUserDto.OrganizationObjectGuid = orgLicenseDetailsValidated.OrganizationObjectGuid;
                    // GetEndpoints is called with the nullable ServerId on both branches. Seven of
                    // its fields are copied into a new UserPoolProvisioningEndpoints instance
                    // below. That new instance, which does not carry the looked-up Id, becomes the
                    // inserted user's endpoint navigation value.
                    provEndpointObj = GetEndpoints(serverId);
                    // The map for this type pair is registered through IObjectMappingTransaction
                    // just before the static Mapper.Map call. AutoMapper's static Map throws when
                    // no map exists for the pair, so these two calls must stay in this order.
                    var objectMapper = TransactionFactory.Get<IObjectMappingTransaction>();
                    objectMapper.CreateMap<SkypeUserDto, SkypeUser>();

                    var skypeUserObj = Mapper.Map<SkypeUserDto, SkypeUser>(skypeUserDto);

                    var userPoolProvisioningEndpoints = new UserPoolProvisioningEndpoints()
                    {
                        DisplayName = provEndpointObj.DisplayName,
                        SimpleName = provEndpointObj.SimpleName,
                        SipAddress = provEndpointObj.SipAddress,
                        PoolName = provEndpointObj.PoolName,
                        SipDomain = provEndpointObj.SipDomain,
                        Version = provEndpointObj.Version,
                        Domain = provEndpointObj.Domain
                    };

                    skypeUserObj.UserPoolProvisioningEndpoints =
                        userPoolProvisioningEndpoints;


                    // Non-P2P users get policy, Lync, account and policy-scope fields copied
                    // explicitly on top of the automatic mapping, plus a LineServerURI taken from
                    // ServerName. Org is set to null on both branches before the insert.
                    if (skypeUserDto.EndPointType != Constants.EndPointType.P2P)
                    {
                        if (skypeUserObj != null)
                        {
                            skypeUserObj.IsOnlineUser = skypeUserDto.IsOnlineUser;
                            skypeUserObj.OrganizationObjectGuid = skypeUserDto.OrganizationObjectGuid;
                            skypeUserObj.Org = null;
                            skypeUserObj.EndPointType = skypeUserDto.EndPointType;
                            skypeUserObj.CsCpsPolicyUserType = skypeUserDto.CsCpsPolicyUserType;
                            skypeUserObj.CsCpsPolicyConfigurationScope = skypeUserDto.CsCpsPolicyConfigurationScope;
                            skypeUserObj.ExPolicyEnabled = skypeUserDto.ExPolicyEnabled;
                            skypeUserObj.ExPolicyBypassId = skypeUserDto.ExPolicyBypassId;
                            skypeUserObj.ExPolicyEffectPolicy = skypeUserDto.ExPolicyEffectPolicy;
                            skypeUserObj.ExPolicyGpoName = skypeUserDto.ExPolicyGpoName;
                            skypeUserObj.ExPolicyType = skypeUserDto.ExPolicyType;
                            skypeUserObj.LineServerURI = skypeUserDto.ServerName;
                            skypeUserObj.LyncUserPerDirectorySearchSetting = skypeUserDto.LyncUserPerDirectorySearchSetting;
                            skypeUserObj.LyncExchangeArchivingPolicyIsDefault = skypeUserDto.LyncExchangeArchivingPolicyIsDefault;
                            skypeUserObj.LyncUserExchangeArchivingPolicy = skypeUserDto.LyncUserExchangeArchivingPolicy;
                            skypeUserObj.LyncPresencePolicyIsDefault = skypeUserDto.LyncPresencePolicyIsDefault;
                            skypeUserObj.LyncUserPresencePolicy = skypeUserDto.LyncUserPresencePolicy;
                            skypeUserObj.LyncPrivacyMode = skypeUserDto.LyncPrivacyMode;
                            skypeUserObj.LyncUserDisplayPhoneNumber = skypeUserDto.LyncUserDisplayPhoneNumber;
                            skypeUserObj.LyncEnterpriseVoiceListenIPV6 = skypeUserDto.LyncEnterpriseVoiceListenIPV6;
                            skypeUserObj.UserAccountName = skypeUserDto.UserAccountName;
                            skypeUserObj.VoicePolicy = skypeUserDto.VoicePolicy;
                            // Same fallback as in the payload: a blank UserPrincipalName is
                            // replaced by DisplayName.
                            skypeUserObj.UserPrincipalName = string.IsNullOrWhiteSpace(skypeUserDto.UserPrincipalName) ? skypeUserDto.DisplayName : skypeUserDto.UserPrincipalName;
                            skypeUserObj.SimpleName = skypeUserDto.SimpleName;
                            skypeUserObj.LastSynccsOnlineMceTime = skypeUserDto.LastSynccsOnlineMceTime;
                            skypeUserObj.MaxNumberOfContacts = skypeUserDto.MaxNumberOfContacts;
                            skypeUserObj.MCXSMSPolicyDefault = skypeUserDto.MCXSMSPolicyDefault;
                            skypeUserObj.MCXSMSPolicyId = skypeUserDto.MCXSMSPolicyId;
                            // The caller address is read from HttpContext.Current, so this method
                            // must run inside an ASP.NET request. Outside one, HttpContext.Current
                            // is null and this line throws. The same holds everywhere this class
                            // sets ClientIP. GetClientNameFromIP supplies ClientLocation.
                            skypeUserObj.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]; ;
                            skypeUserObj.ClientLocation = GetClientNameFromIP();
                        }
                    }
                    else
                    {
                        // P2P users get a UserPrincipalName built from DisplayName, "@" and
                        // SipDomain, and any UPN the caller sent is ignored. Example: "Ann" and
                        // "d1" give "Ann@d1". SimpleName copies the mapped DisplayName.
                        skypeUserObj.IsOnlineUser = skypeUserDto.IsOnlineUser;
                        skypeUserObj.UserPrincipalName = skypeUserDto.DisplayName + "@" + skypeUserDto.SipDomain;
                        skypeUserObj.OrganizationObjectGuid = skypeUserDto.OrganizationObjectGuid;
                        skypeUserObj.Org = null;
                        skypeUserObj.EndPointType = skypeUserDto.EndPointType;
                        skypeUserObj.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]; ;
                        skypeUserObj.ClientLocation = GetClientNameFromIP();
                        skypeUserObj.SimpleName = skypeUserObj.DisplayName;
                    }

                    // The insert's audit fields come from the IUserTransaction resolved here. The
                    // update methods for properties, status and policies read the same four values
                    // from RequestContext instead.
                    var userTransaction = TransactionFactory.Get<IUserTransaction>();
                    skypeUserObj.ApiRequestedBy = userTransaction.RequestedBy;
                    skypeUserObj.ApiRequestedByUserId = userTransaction.RequestedByUserId;
                    skypeUserObj.ApiRequestedByClientId = userTransaction.RequestedByClientId;
                    skypeUserObj.ApiTransactionId = userTransaction.TransactionId;

                    // InsertedDate uses local time, as UpdatedDate does elsewhere in this class;
                    // only the provisioning modified dates use UTC.
                    skypeUserObj.InsertedDate = DateTime.Now;
                    skypeUserObj.UpdatedDate = null;

                    // The entity returned by Insert replaces the mapped one and is converted to
                    // the output after SaveChanges. Because the mapping comes after the save,
                    // values the save writes back onto the entity appear in the output. This
                    // includes a generated Id, if the repository assigns one, and that Id is what
                    // the task activity log uses.
                    var repository = scope.UnitOfWork.Repository<SkypeUser>();
                    skypeUserObj = repository.Insert(skypeUserObj);

                    // Seat accounting mirrors the checks above: a non-P2P add takes one IO seat, a
                    // P2P add takes one P2P seat. Example: IOAvailableLicenses 5 becomes 4. The
                    // update goes through the same unit of work as the insert, so the single
                    // SaveChanges below writes the new user and the lowered count together.
                    if (skypeUserDto.EndPointType != Constants.EndPointType.P2P && orgLicenseDetail != null)
                        orgLicenseDetail.IOAvailableLicenses -= 1;
                    else { if (orgLicenseDetail != null) orgLicenseDetail.P2PAvailableLicenses -= 1; }

                    if (orgLicenseDetail != null)
                    {
                        var orgLicenseRepository = scope.UnitOfWork.Repository<OrganizationLicenseDetail>();
                        orgLicenseRepository.Update(orgLicenseDetail);
                    }

                    scope.UnitOfWork.SaveChanges();
                    output = CoreHelper.
                CreateMapper<SkypeUser, SkypeUserDto>(skypeUserObj);

                    // Access logging sits in its own try, and its catch discards every exception.
                    // Once SaveChanges has succeeded, a logging failure, including a missing
                    // AdminContext.CurrentAdmin, cannot fail the add.
                    try
                    {
                        //SaveAccessLogs
                        var accessLogger = new AccessLogTransaction();
                        var accessLog = new AccessLogAddDto
                        {
                            PerformedAction = NotificationConstants.ActionUserInserted,
                            PerformedBy = AdminContext.CurrentAdmin.UserId.ToString(),
                            PerformedByIp = CoreHelper.GetClientIpAddress(),
                            PerformedOn = NotificationConstants.TenantUsers,
                            Timestamp = DateTime.Now,
                            TimeZone = "UTC"
                        };
                        accessLogger.SaveAccessLog(accessLog);
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception e)
            {
                // A bare throw keeps the original exception type, message and stack.
                // AddBulkSkypeUsers records that original message when it explains why a user was
                // rejected.
                throw;
            }

            // After the scope has closed, non-P2P adds record a task activity log for the
            // OnlineMinutesMailForUsers task, keyed by the new user's Id. A failure here is logged
            // and swallowed, so the saved user is still returned.
            if (output.EndPointType != Constants.EndPointType.P2P)
                try
                    {
                        var sharedTransaction = TransactionFactory.Get<ISharedTransaction>();
                        var taskActivityLogModel = new TaskActivityLogDto
                        {
                            TaskName = Constants.LogConstants.OnlineMinutesMailForUsers,
                            TriggerName = Constants.LogConstants.OnlineMinutesMailForUsers,
                            IsEntityBased = true,
                            Identifier = output.Id,
                            IdentifierType = TaskWebManager.LoggingConstants.TaskEntityType.ServiceEntity,
                            ScheduleTime = DateTime.Now,
                            EntryType = TaskWebManager.LoggingConstants.TaskEntryType.Internal
                        };

                        sharedTransaction.AddTaskActivityLog(taskActivityLogModel);
                    }
                    catch (Exception e)
                    {
                        Logger.Error("ScheduledTasksTransaction:OnlineMinutesMail - Service Id - " + output.Id, e);
                    }

            return output;
        }

        /// <summary>
        /// Get the List of Skype Users
        /// </summary>
        /// <param name="searchDetails"></param>
        /// <returns>List of skype user</returns>
        public SkypeUserListDto ListSkypeUsers(SkypeUserSearchDto searchDetails)
        {
            // Builds a query DTO from the search details and converts it to entity terms with
            // MapQuery. It then runs one paged query and maps that page to SkypeUserListDto; the
            // filtering and paging rules belong to those helpers and the repository.
            SkypeUserListDto response = new SkypeUserListDto();
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;


                var repository = unitOfWork.Repository<SkypeUser>();

                var userListQueryDto = CoreHelper.
                    CreateQueryDto<Models.Skype.SkypeUserQueryMapDto>(searchDetails);

                CoreHelper.MapQuery<SkypeUserQueryMapDto, SkypeUser>(userListQueryDto);

                var usersTypeList = repository.GetPaged(userListQueryDto.QueryModel);

                response = CoreHelper.CreateMapper<SkypeUser, SkypeUserDto>(usersTypeList);
            }
            return response;
        }


        /// <summary>
        /// Get Details of a Skype User
        /// </summary>
        /// <param name="skypeUserId">User Id</param>
        /// <returns>Details of skype user</returns>
        public SkypeUserDto GetSkypeUserDetails(int skypeUserId)
        {

            SkypeUserDto skypeUserDto;
            // A zero or negative id throws ArgumentNullException, whose parameter name is the id's
            // text, such as "0". A missing user returns null instead of throwing, unlike most
            // lookups in this class, so callers must handle null.
            if (skypeUserId <= 0)
                throw new ArgumentNullException(skypeUserId.ToString());

        

            using (var scope = new UnitOfWorkScope())
            {

                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                // The lookup uses the primary key Id, not ServiceId. The second argument asks the
                // repository to load the endpoint navigation as well, so it can be converted
                // before the scope closes.
                var skypeUserObj = repository.Get(it => it.Id == skypeUserId,
                    it => it.UserPoolProvisioningEndpoints).FirstOrDefault();

                if (skypeUserObj == null)
                    return null;
                else
                {
               
                    skypeUserDto = CoreHelper.ConvertObject<SkypeUser, SkypeUserDto>(skypeUserObj);
                    // The endpoint navigation is converted in a separate call and assigned to the
                    // DTO explicitly.
                    skypeUserDto.UserPoolProvisioningEndpoints =
                        CoreHelper.ConvertObject(skypeUserObj.UserPoolProvisioningEndpoints, x => new SkypeUserEndpointsDto());
                }
               
            }

            return skypeUserDto;
        }

        /// <summary>
        /// Deletes a skype user
        /// </summary>
        /// <param name="deleteSkypeUser">Object containing the service id of the user to be deleted</param>
        /// <returns>204 Status code if successfully removed</returns>
        public StatusDto DeleteSkypeUser(SkypeUserDeleteDto deleteSkypeUser)
        {

            // A null request, a null id list and an empty id list all throw ArgumentNullException,
            // so at least one id is present past these checks. One id and several ids take
            // separate paths with different filters.
            if (deleteSkypeUser == null)
                throw new ArgumentNullException(ErrorCodes.NoData);

            if (deleteSkypeUser.SkypeUserIds == null)
                throw new ArgumentNullException("User details");

            if (deleteSkypeUser.SkypeUserIds.Count == 0)
                throw new ArgumentNullException("User details");

            StatusDto statusDto;
            var serviceIds = deleteSkypeUser.SkypeUserIds;
            var singleUser = serviceIds.FirstOrDefault();

                List<SkypeUser> skypeUserList;
            var output = 0;
             var userTransaction = TransactionFactory.Get<IUserTransaction>();

            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                if (serviceIds.Count == 1)
                {
                    // With one id, the query keeps rows whose ServiceId equals that id and whose
                    // Id differs from the current admin's UserId. A row whose Id is the current
                    // admin's UserId is therefore never deleted on this path. No matching row
                    // throws SkypeUserNoUsersWithGivenIds.
                    skypeUserList = repository.Get(it => it.ServiceId == singleUser &&  it.Id != AdminContext.CurrentAdmin.UserId)
                        .ToList();

                    if (skypeUserList == null)
                        throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);

                    if (skypeUserList.Count == 0)
                        throw new InvalidOperationException(ErrorCodes.SkypeUserNoUsersWithGivenIds);

                    // The row is deleted only when exactly one row matched and its Id also equals
                    // the requested value. In other words, the requested value must be both the
                    // row's ServiceId and its Id. Otherwise nothing is deleted and output stays 0.
                    // The method then still saves and returns the deletion-failed message instead
                    // of throwing.
                    if (skypeUserList.Count == 1 &&
                        skypeUserList[0].Id == singleUser)
                    {
                        // Audit fields are stamped on the entity before Delete, so the request
                        // details are on the row handed to the repository.
                        skypeUserList[0].ApiTransactionId = userTransaction.TransactionId;
                            skypeUserList[0].ApiRequestedBy = userTransaction.RequestedBy;
                            skypeUserList[0].ApiRequestedByUserId = userTransaction.RequestedByUserId;
                            skypeUserList[0].ApiRequestedByClientId = userTransaction.RequestedByClientId;
                            skypeUserList[0].ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]; ;
                            skypeUserList[0].ClientLocation = GetClientNameFromIP();

                            // Take(1) passes the single matched row, and Delete's return value
                            // becomes output.
                            output = repository.Delete(skypeUserList.Take(1));
                    }
                }
                else
                {
                    // With several ids, every row whose ServiceId is in the list is deleted. This
                    // path does not exclude the current admin's Id and does not require Id to
                    // equal ServiceId. Ids that match no row are ignored, as long as at least one
                    // id matches.
                    skypeUserList = repository.Get(it =>
                        serviceIds.Contains(it.ServiceId)).ToList();
                    if (skypeUserList == null)
                        throw new InvalidOperationException(
                            ErrorCodes.SkypeUserNotFound);

                    if (skypeUserList.Count == 0)
                        throw new InvalidOperationException(
                            ErrorCodes.SkypeUserNoUsersWithGivenIds);

                        // Each matched row gets the same transaction id and requester stamps, and
                        // the whole list then goes to Delete in one call.
                        foreach (var user in skypeUserList)
                    {
                            user.ApiTransactionId = userTransaction.TransactionId;
                            user.ApiRequestedBy = userTransaction.RequestedBy;
                            user.ApiRequestedByUserId = userTransaction.RequestedByUserId;
                            user.ApiRequestedByClientId = userTransaction.RequestedByClientId;
                            user.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]; ;
                            user.ClientLocation = GetClientNameFromIP();
                        }

                        output = repository.Delete(skypeUserList);
                }
                // One SaveChanges commits whichever path ran. The access log below is written
                // outside the scope and outside any try, so a logging failure throws after the
                // delete is already saved.
                unitOfWork.SaveChanges();
            }


            //SaveAccessLogs
            var accessLogger = new AccessLogTransaction();
            var accessLog = new AccessLogAddDto
            {
                PerformedAction = NotificationConstants.ActionUserDeleted,
                PerformedBy = AdminContext.CurrentAdmin.UserId.ToString(),
                PerformedByIp = CoreHelper.GetClientIpAddress(),
                PerformedOn = NotificationConstants.TenantUsers,
                Timestamp = DateTime.Now,
                TimeZone = "UTC"
            };
            accessLogger.SaveAccessLog(accessLog);

            // Success is judged by Delete's return being positive, but the number in the message
            // is the count of ids requested. Example: three ids are sent and two rows are found
            // and deleted; the message still says 3.
            statusDto = new StatusDto
            {
                    Status = output > 0
                    ? Constants.UserDeleteMessage + serviceIds.Count + Constants.UsersFromApplicationMessage
                    : Constants.UserDeletionOpFailed,
                Errors = new List<ErrorDetails>()
            };

            return statusDto;
    }

        /// <summary>
        /// Get User Properties
        /// </summary>
        /// <returns>User Profile Properties</returns>
        public SkypeUserGeneralProfileDto GetSkypeUserProperties(SkypeUserGeneralProfileDto userProfileDto)
        {
            SkypeUserDto userDto;
            // A null request throws. The row is found by ServiceId together with its endpoint
            // navigation. It is mapped to SkypeUserDto and then to SkypeUserGeneralProfileDto, and
            // that new object replaces the caller's argument. The fields below are then overlaid
            // from the intermediate DTO after the scope closes.
            if (userProfileDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);
            if (userProfileDto.ServiceId.Equals(null))
                throw new ArgumentNullException(ErrorCodes.SkypeUserIdMissing);
            var skypeUserQueryMapDto = new SkypeUserQueryMapDto()
            {
                ServiceId = userProfileDto.ServiceId
            };
            var userQueryDto = CoreHelper.
                CreateQueryDto<Models.Skype.SkypeUserQueryMapDto>(skypeUserQueryMapDto);
            CoreHelper.MapQuery<SkypeUserQueryMapDto, SkypeUser>(userQueryDto);


            using (var scope = new UnitOfWorkScope())
            {

                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                var skypeUserObj = repository.Get(it => it.ServiceId.Equals(userProfileDto.ServiceId),
                    it => it.UserPoolProvisioningEndpoints).FirstOrDefault();
                userDto = CoreHelper.CreateMapper<SkypeUser, SkypeUserDto>(skypeUserObj);
                userProfileDto = CoreHelper.CreateMapper<SkypeUserDto, SkypeUserGeneralProfileDto>(userDto);
            }
            // Each field set here has a counterpart that UpdateSkypeUserProperties writes back, so
            // a read followed by an update round-trips. Directorysearch, VoiceMail, PrivacyMode,
            // DisplayPhoneNumber, LineServerUrl, IpPolicyName and VoicePolicy map to the Lync
            // columns, LineServerURI, ExPolicyEffectPolicy and VoicePolicy.
            userProfileDto.Directorysearch =
                    userDto.LyncUserPerDirectorySearchSetting;
                // VoiceMail holds LyncUserExchangeArchivingPolicy converted with ToString; the
                // update writes VoiceMail back into that same column.
                userProfileDto.VoiceMail = userDto.LyncUserExchangeArchivingPolicy.ToString();
                userProfileDto.PrivacyMode = userDto.LyncPrivacyMode;
                userProfileDto.DisplayPhoneNumber = userDto.LyncUserDisplayPhoneNumber;
                userProfileDto.LineServerUrl =
                    userDto.LineServerUri;
                userProfileDto.IpPolicyName =
                    userDto.ExPolicyEffectPolicy;
                userProfileDto.VoicePolicy = userDto.VoicePolicy;

            return userProfileDto;
        }

        /// <summary>
        /// Update User Properties
        /// </summary>
        /// <returns>User Profile Properties</returns>
        public StatusDto UpdateSkypeUserProperties(SkypeUserGeneralProfileDto userProfileDto)
        {
            StatusDto statusDto;
            // A null request throws. A ServiceId that matches no row throws SkypeUserNotFound. The
            // lookup uses the ServiceId column and loads the endpoint navigation.
            if (userProfileDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);
            var skypeUserQueryMapDto = new SkypeUserQueryMapDto()
            {
                ServiceId = userProfileDto.ServiceId
            };
            var userQueryDto = CoreHelper.
                CreateQueryDto<Models.Skype.SkypeUserQueryMapDto>(skypeUserQueryMapDto);
            CoreHelper.MapQuery<SkypeUserQueryMapDto, SkypeUser>(userQueryDto);
            //Get user properties
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();
                var skypeUserObj = repository.Get(it => it.ServiceId.Equals(userProfileDto.ServiceId),
                    it => it.UserPoolProvisioningEndpoints).FirstOrDefault();
                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);
                // Copies the seven profile fields back onto the row, the reverse of the mapping in
                // GetSkypeUserProperties. It then stamps the request audit fields from
                // RequestContext and the update time.
                skypeUserObj.LyncUserPerDirectorySearchSetting = userProfileDto.Directorysearch;
                skypeUserObj.LyncUserExchangeArchivingPolicy = userProfileDto.VoiceMail;
                skypeUserObj.LyncPrivacyMode = userProfileDto.PrivacyMode;
                skypeUserObj.LyncUserDisplayPhoneNumber = userProfileDto.DisplayPhoneNumber;
                skypeUserObj.LineServerURI = userProfileDto.LineServerUrl;
                skypeUserObj.ExPolicyEffectPolicy = userProfileDto.IpPolicyName;
                skypeUserObj.VoicePolicy = userProfileDto.VoicePolicy;
                skypeUserObj.ApiTransactionId = RequestContext.TransactionId;
                skypeUserObj.ApiRequestedBy = RequestContext.RequestedBy;
                skypeUserObj.ApiRequestedByUserId = RequestContext.RequestedByUserId;
                skypeUserObj.ApiRequestedByClientId = RequestContext.RequestedByClientId;
                skypeUserObj.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                skypeUserObj.ClientLocation = GetClientNameFromIP(); ;
                skypeUserObj.UpdatedDate = DateTime.Now;
                // The returned status message does not depend on Update's return value; the method
                // reports success whenever no exception is thrown.
                var status = repository.Update(skypeUserObj);
            }

                // The access log is written in a separate scope after the update scope has closed,
                // so a logging failure throws after the update has run.
                using (var scope = new UnitOfWorkScope())
                {
                    var unitOfWork = scope.UnitOfWork;
                    var repository = unitOfWork.Repository<SkypeUser>();

                    var userData = repository.Get(it => it.ServiceId.Equals(userProfileDto.ServiceId)).FirstOrDefault();

                    //SaveAccessLogs
                    var accessLogger = new AccessLogTransaction();
                    var accessLog = new AccessLogAddDto
                    {
                        PerformedAction = NotificationConstants.ActionUserPropertiesUpdated,
                        PerformedBy = AdminContext.CurrentAdmin.UserId.ToString(),
                        PerformedByIp = CoreHelper.GetClientIpAddress(),
                        PerformedOn = NotificationConstants.TenantUsers,
                        Timestamp = DateTime.Now,
                        TimeZone = "UTC"
                    };
                    accessLogger.SaveAccessLog(accessLog);
                }

                statusDto = new StatusDto
                {
                    Status = Constants.UpdateUserProperties,
                    Errors = new List<ErrorDetails>()
                };
            return statusDto;
        }

        /// <summary>
        /// Change Password
        /// </summary>
        /// <param name="userPassDto"></param>
        /// <returns>Returns Status Success/Failure</returns>
        public StatusDto ChangeSkypeUserPassword(SkypeUserChangePasswordDto userPassDto)
        {
            StatusDto statusDto;
            // A null request throws. The request is converted to the endpoint DTO first. The
            // user's account type and endpoint type then decide which provisioning URI receives
            // it.
            if (userPassDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);
            var changePassEndpointDto = CoreHelper.ConvertObject<SkypeUserChangePasswordDto, SkypeUserChangePasswordEndpointDto>(userPassDto);
        

            string passwordChangeUri;
            //Get user type using Service Id
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                // The projection loads only the endpoint navigation, endpoint type, account type
                // and UPN, not the full row. A ServiceId with no row throws
                // SkypeUserNoUsersWithGivenIds.
                var skypeUserObj = repository.Get(it => it.ServiceId == userPassDto.ServiceId).Select(m => new
                {
                    UserPoolProvisioningEndpoints = m.UserPoolProvisioningEndpoints,
                    EndPointType = m.EndPointType,
                    UserAccountType = m.UserAccountType,
                    UserPrincipalName = m.UserPrincipalName
                }).FirstOrDefault();

                if (skypeUserObj == null)
                {
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNoUsersWithGivenIds);
                }


                // On-premises users need a pool name on their endpoint record. Before a URI is
                // chosen, the request gets the domain from GetEndpoints and the pool name and SIP
                // address from the stored endpoint.
                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.OnPremises)
                {
                    if (string.IsNullOrWhiteSpace(skypeUserObj.UserPoolProvisioningEndpoints.PoolName))
                    {
                        throw new InvalidOperationException(ErrorCodes.SkypeUserPoolNameMissing);
                    }
                    //get endpoint details
                    var endpointDetails = GetEndpoints(skypeUserObj.UserPoolProvisioningEndpoints.Id);
                    changePassEndpointDto.DomainName = endpointDetails.Domain;
                    changePassEndpointDto.PoolName = skypeUserObj.UserPoolProvisioningEndpoints.PoolName;
                    changePassEndpointDto.SipAddress = skypeUserObj.UserPoolProvisioningEndpoints.SipAddress;
                    // EndPointType is converted with Convert.ToInt32, so for on-premises users it
                    // must hold an integer string or a FormatException is thrown. Only
                    // CloudServxp2 and AzureCloudServ choose a URI. CloudServxp1 and unknown
                    // values throw NotImplemented, and P2P throws skypeUserPasswordChangeError.
                    switch (Convert.ToInt32(skypeUserObj.EndPointType))
                    {
                        case Constants.EndPointId.CloudServxp1:
                            throw new InvalidOperationException(ErrorCodes.NotImplemented);
                        case Constants.EndPointId.CloudServxp2:
                            passwordChangeUri = Constants.OnlinePasswordChangeUri;
                            break;
                        case Constants.EndPointId.AzureCloudServ:
                            passwordChangeUri = Constants.AzurePasswordChangeUri;
                            break;
                        case Constants.EndPointId.P2P:
                            throw new InvalidOperationException(ErrorCodes.skypeUserPasswordChangeError);
                        default:
                            throw new InvalidOperationException(ErrorCodes.NotImplemented);
                    }

                   

                }
                else
                {
                    // All other account types use the general password change URI, and the request
                    // is sent without the endpoint details.
                    passwordChangeUri = Constants.UserPasswordChangeUri;

                }




            }

            var client = HttpClientFactory.CreateTenantAcceptHeader(Constants.ProvisioningAPITenantModule);

            // The POST sends the converted request with OK as the expected status. The body is
            // read synchronously as Response.
            var result = client.Post(passwordChangeUri, changePassEndpointDto, HttpStatusCode.OK);
            var response = result.Content.ReadAsAsync<Response>().Result;

            // Two separate signals are used. The HTTP status decides whether
            // updatePasswordUpdatedDate records the change. The returned message depends on the
            // StatusCode text in the body. Example: ((int)HttpStatusCode.OK).ToString() is "200",
            // so a body StatusCode of "200" gives ChangePasswordMessage, and any other value gives
            // ChangePasswordMessageFailed.
            if (result.StatusCode == HttpStatusCode.OK)
            {
                updatePasswordUpdatedDate(userPassDto.ServiceId);
            }

            statusDto = new StatusDto
            {
                Status = response.StatusCode == ((int)HttpStatusCode.OK).ToString()
                    ? Constants.ChangePasswordMessage
                    : Constants.ChangePasswordMessageFailed,
                Errors = new List<ErrorDetails>()
            };
            return statusDto;
        }


        /// <summary>
        /// Change user status
        /// </summary>
        /// <param name="userStatusDto"></param>
        /// <returns>Returns Status Success/Failure</returns>
        public StatusDto UpdateSkypeUserStatus(SkypeUserStatusDto userStatusDto)
        {
            StatusDto statusDto;
            // A null request throws. The row is loaded by ServiceId with its endpoint and Org
            // navigations, and a missing row throws SkypeUserNotFound. Online users must pass a
            // license status check first, and on-premises users are treated as active. Other
            // account types throw NotImplemented before anything changes.
            if (userStatusDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);

            if (userStatusDto.ServiceId.Equals(null))
                throw new ArgumentNullException(ErrorCodes.SkypeUserIdMissing);
            var skypeUserQueryMapDto = new SkypeUserQueryMapDto()
            {
                ServiceId = userStatusDto.ServiceId
            };
            var userQueryDto = CoreHelper.
                CreateQueryDto<Models.Skype.SkypeUserQueryMapDto>(skypeUserQueryMapDto);
            CoreHelper.MapQuery<SkypeUserQueryMapDto, SkypeUser>(userQueryDto);

            int licenseStatus;
            var licenseTransaction =
                TransactionFactory.Get<ILicenseTransaction>();
            //Using the service id update the user status
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();
                var skypeUserObj = repository.Get(
                    it => it.ServiceId == userStatusDto.ServiceId,
                    it => it.UserPoolProvisioningEndpoints,
                    it => it.Org).FirstOrDefault();
                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);

                // Online users need a loaded Org with a non-empty OrganizationObjectGuid.
                // GetUserStatus then reports the organization's license status for this kind of
                // user. An expired status throws LicenseNoActivePlanFound before any field
                // changes.
                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.Online)
                {
                    //get license status details
                    if (skypeUserObj.Org == null)
                        throw new InvalidOperationException(ErrorCodes.LicenseOrganizationDetailsInvalid);

                    var organizationObjectGuid =
                        skypeUserObj.Org.OrganizationObjectGuid;
                    if (organizationObjectGuid == Guid.Empty)
                        throw new InvalidOperationException(ErrorCodes.LicenseOrganizationDetailsInvalid);

                    licenseStatus = licenseTransaction.GetUserStatus(
                        organizationObjectGuid, skypeUserObj.IsOnlineUser);
                    if (licenseStatus == (int)Constants.LicenseStatus.Expired)
                        throw new InvalidOperationException(ErrorCodes.LicenseNoActivePlanFound);

                }
                else if (skypeUserObj.UserAccountType == Constants.SkypeUserType.OnPremises)
                {
                    //validate further for general license
                    licenseStatus = (int)(Constants.LicenseStatus.Active);
                }
                else
                {
                    throw new InvalidOperationException(ErrorCodes.NotImplemented);
                }
                // Applies the requested IsActive with the update time and RequestContext audit
                // stamps. Online non-P2P users also get SimpleName reset to DisplayName.
                skypeUserObj.IsActive = userStatusDto.IsActive;
                skypeUserObj.UpdatedDate = DateTime.Now;
                skypeUserObj.ApiTransactionId = RequestContext.TransactionId;
                skypeUserObj.ApiRequestedBy = RequestContext.RequestedBy;
                skypeUserObj.ApiRequestedByUserId = RequestContext.RequestedByUserId;
                skypeUserObj.ApiRequestedByClientId = RequestContext.RequestedByClientId;
                skypeUserObj.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                skypeUserObj.ClientLocation = GetClientNameFromIP();
                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.Online && skypeUserObj.EndPointType != Constants.EndPointType.P2P)
                    skypeUserObj.SimpleName = skypeUserObj.DisplayName;

                // The row is updated before the license records are checked, and updated again
                // after a passing check below.
                var status = repository.Update(skypeUserObj);
               


                // For online users, seat accounting reads the license record for the row's
                // OrganizationObjectGuid: false selects the IO record, true the P2P record.
                // Activating takes one seat. Deactivating gives one back only while the result
                // stays within the total.
                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.Online) {
                    if (skypeUserObj.EndPointType != Constants.EndPointType.P2P)
                    {
                        var ioRecord = licenseTransaction.GetLicenseDetails(skypeUserObj.OrganizationObjectGuid, false);
                        if (userStatusDto.IsActive)
                        {
                            ioRecord.IOAvailableLicenses -= 1;
                        }

                        if (userStatusDto.IsActive == false)
                        {
                            // Example: IOAvailableLicensesCount 10 and IOAvailableLicenses 10; a
                            // deactivation would give 11, which is above 10, so the count stays at
                            // 10. With 9 available, it rises to 10.
                            if (ioRecord.IOAvailableLicenses + 1 <= ioRecord.IOAvailableLicensesCount)
                                ioRecord.IOAvailableLicenses += 1;
                        }
                        // A negative result means the activation found no free seat. Example:
                        // IOAvailableLicenses 0 plus an activation gives -1, so
                        // LicenseNoActivePlanFound is thrown. A zero or positive result leads to
                        // the second Update.
                        if (ioRecord.IOAvailableLicenses >= 0)
                        {
                            var newChangeDet = repository.Update(skypeUserObj);
                        }
                        else
                            throw new InvalidOperationException(ErrorCodes.LicenseNoActivePlanFound);


                    }
                    else
                    {
                        // Same rules as the IO branch, applied to P2PAvailableLicenses and
                        // P2PAvailableLicensesCount.
                        var p2PRecord = licenseTransaction.GetLicenseDetails(skypeUserObj.OrganizationObjectGuid, true);
                        if (userStatusDto.IsActive)
                        {
                            p2PRecord.P2PAvailableLicenses -= 1;
                        }

                        if (userStatusDto.IsActive == false)
                        {
                            if (p2PRecord.P2PAvailableLicenses + 1 <= p2PRecord.P2PAvailableLicensesCount)
                            p2PRecord.P2PAvailableLicenses += 1;
                        }

                        if (p2PRecord.P2PAvailableLicenses >= 0)
                        {
                            var newChangeDet = repository.Update(skypeUserObj);
                        }
                        else
                            throw new InvalidOperationException(ErrorCodes.LicenseNoActivePlanFound);
                    }
                }

            }

                // The access log is written in a separate scope after the status scope has closed,
                // so a logging failure throws after the status change.
                using (var scope = new UnitOfWorkScope())
                {
                    var unitOfWork = scope.UnitOfWork;
                    var repository = unitOfWork.Repository<SkypeUser>();
                    var userData = repository.Get(it => it.ServiceId.Equals(userStatusDto.ServiceId)).FirstOrDefault();
                    //SaveAccessLogs
                    var accessLogger = new AccessLogTransaction();
                    var accessLog = new AccessLogAddDto
                    {
                        PerformedAction = NotificationConstants.ActionUserStatus,
                        PerformedBy = AdminContext.CurrentAdmin.UserId.ToString(),
                        PerformedByIp = CoreHelper.GetClientIpAddress(),
                        PerformedOn = NotificationConstants.TenantUsers,
                        Timestamp = DateTime.Now,
                        TimeZone = "UTC"
                    };
                    accessLogger.SaveAccessLog(accessLog);
                }

                statusDto = new StatusDto
                {
                    Status = Constants.UpdateStatusMessage,
                    Errors = new List<ErrorDetails>()
                };
           
            return statusDto;
        }


        /// <summary>
        /// Change forwarding settings for a particular service Id
        /// </summary>
        /// <param name="userForwardingDto"></param>
        /// <returns></returns>
        public StatusDto UpdateSkypeUserForwardingSettings(SkypeUserForwardingSettingsDto userForwardingDto)
        {
            StatusDto response;
            // A null request throws. The request is converted to the provisioning type
            // SkypeUserForwardingSettings before the user is looked up.
            if (userForwardingDto == null)
                throw new ArgumentNullException(ErrorCodes.NoData);

            var forwardingDalObj = CoreHelper.ConvertObject<SkypeUserForwardingSettingsDto, SkypeUserForwardingSettings>(userForwardingDto);
            CoreHelper.ConvertRecord(forwardingDalObj,string.Empty);

            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();
                // This lookup compares the request's ServiceId with the row's Id column, not its
                // ServiceId column.
                var skypeUserObj = repository.Get(it => it.Id == userForwardingDto.ServiceId).FirstOrDefault();
                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);

                // Online users never reach the provisioning API. P2P endpoints get the failure
                // message, all other online users get the success message, and both are built
                // locally and returned at once.
                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.Online)
                {
                    response = skypeUserObj.EndPointType == Constants.EndPointType.P2P
                        ? new StatusDto
                        {
                            Status = Constants.UpdateForwardingSettingsFailMessage,
                            Errors = new List<ErrorDetails>()
                        }
                        : new StatusDto
                        {
                            Status = Constants.UpdateForwardingSettingsMessage,
                            Errors = new List<ErrorDetails>()
                        };
                    return response;
                }
            }


            // Other account types are sent to the forwarding settings URI with the client from
            // CreateMsg. Created is passed as the expected status, and the body is read
            // synchronously and returned as the method's StatusDto.
            var client = HttpClientFactory.CreateMsg(Constants.ProvisioningAPITenantModule);

            var result = client.Put(Constants.UserForwardingSettiingsUri, forwardingDalObj, HttpStatusCode.Created);
            response = result.Content.ReadAsAsync<StatusDto>().Result;
            return response;
        }

        /// <summary>
        /// Get user specific forwarding settings
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public SkypeUserForwardingSettingsDto GetSkypeUserForwardingSettings(int userId)
        {
            SkypeUserForwardingSettingsDto forwardSettings;
            // The lookup uses the ServiceId column. Online P2P users throw
            // GetForwardingSettingsFailMessage. Everyone else is queried again with the endpoint
            // navigation, so the pool name can be placed into the forwarding URI.
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();
                var skypeUserObj = repository.Get(it => it.ServiceId == userId).FirstOrDefault();
                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);

                if (skypeUserObj.UserAccountType == Constants.SkypeUserType.Online)
                {
                    if (skypeUserObj.EndPointType == Constants.EndPointType.P2P)
                        throw new InvalidOperationException(ErrorCodes.GetForwardingSettingsFailMessage);
                }

                var skypeUserEndpointObj = repository.Get(it => it.ServiceId == userId, x => x.UserPoolProvisioningEndpoints).FirstOrDefault();
                var serviceName = skypeUserEndpointObj.UserPoolProvisioningEndpoints.PoolName;
                // The pool name is passed to string.Format as argument 0 of
                // Constants.GetUserForwardingSettingsUri, so the endpoint navigation must be
                // loaded and non-null here.
                var forwardUri = string.Format(Constants.GetUserForwardingSettingsUri, serviceName);

                // get forwarding details from api
                var client = HttpClientFactory.CreateMsg(Constants.ProvisioningAPITenantModule);

                // The GET runs inside the scope and blocks on .Result. The Operation body is
                // converted and ConvertRecord is applied with Constants.NullConstant. ServiceId is
                // then set from the argument, so the result always names the requested user.
                var result = client.Get(forwardUri, HttpStatusCode.OK);
                var content = result.Content.ReadAsAsync<Operation>().Result;

                forwardSettings = CoreHelper.ConvertObject<Operation, SkypeUserForwardingSettingsDto>(content);
                CoreHelper.ConvertRecord(forwardSettings, Constants.NullConstant);
                forwardSettings.ServiceId = userId;

            }

            return forwardSettings;
        }

        /// <summary>
        /// Get user advanced settings
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public SkypeUserAdvancedPropertiesDto GetSkypeUserAdvancedSettings(int userId)
        {
            SkypeUserAdvancedPropertiesDto userAdvancedSettings;
            // Reads five advanced fields from the row found by ServiceId. A missing row throws
            // SkypeUserNotFound.
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();
                var skypeUserObj = repository.Get(it => it.ServiceId == userId, x => x.UserPoolProvisioningEndpoints).FirstOrDefault();

                if (skypeUserObj == null)
                    throw new InvalidOperationException(ErrorCodes.SkypeUserNotFound);

                userAdvancedSettings = new SkypeUserAdvancedPropertiesDto();
                // Convert.ToInt32 turns a null value into 0, so a user with no invalidation time
                // reports 0.
                userAdvancedSettings.InvalidationTime = Convert.ToInt32(skypeUserObj.ExternalUserInvalidationTime);
                userAdvancedSettings.MailAddressS = skypeUserObj.MailAddressS;
                userAdvancedSettings.VoicePolicy = skypeUserObj.VoicePolicy;
                userAdvancedSettings.VoiceRoutingPolicy = skypeUserObj.VoiceRoutingPolicy;
                userAdvancedSettings.ImpersonatationPolicy = skypeUserObj.ExternalUserImpersonatationPolicy;
            }
            return userAdvancedSettings;
        }

        /// <summary>
        /// Checks the feasibility of adding bulk users
        /// </summary>
        /// <param name="input">List of uploaded users</param>
        /// <returns>List of feasible and rejected users</returns>
        public SkypeBulkUsersListDto CheckBulkSkypeUsersFeasibility(
            SkypeBulkUsersFeasibilityDto input)
        {
            // Works in four steps. It collects license details and known SIP domains, and hands
            // the upload to ValidateBulkSkypeUsers. It then loads the organization's existing
            // users and compares the upload against them through an in-memory DataTable. Every
            // uploaded user starts in feasibleUsers, and the match helpers move entries to
            // rejectedUsers or drop them.
            SkypeBulkUsersListDto output;
            using (var scope = new UnitOfWorkScope())
            {
                ICollection<SkypeBulkUserDto> users;
                var licenseTransaction = TransactionFactory.Get<ILicenseTransaction>();

                
                // License details are fetched by the input's ObjectId and passed to
                // ValidateBulkSkypeUsers along with the domain list, before any comparison here.
                var organizationLicenseDetails = licenseTransaction.GetOrganizationLicenseDetails(input.ObjectId);

                // SIP domains are collected from every provisioning endpoint row, not only the
                // organization's. Null domains are skipped and duplicates are kept.
                var provEndpoints = scope.UnitOfWork.Repository<UserPoolProvisioningEndpoints>().Get();
                List<string> domains = new List<string>();

                if (provEndpoints != null)
                {
                    // The cast reuses the result when it is already an array and otherwise
                    // materializes it once, so Any and the loop do not enumerate the query twice.
                    var poolProvisioningEndpointsEntities = provEndpoints as UserPoolProvisioningEndpoints[] ?? provEndpoints.ToArray();
                    if (poolProvisioningEndpointsEntities.Any())
                        foreach (var skypeDomain in poolProvisioningEndpointsEntities)
                        {
                            if (skypeDomain != null && skypeDomain.SipDomain != null)
                                domains.Add(skypeDomain.SipDomain);
                        }
                }


                //validate the uploaded list of users based on count of the users
                licenseTransaction.ValidateBulkSkypeUsers(input, domains, organizationLicenseDetails);


                //filter out skype users related to input object id
                var repository = scope.UnitOfWork.Repository<SkypeUser>();
                // Existing users are limited to the input's organization guid and to the
                // on-premises and online account types.
                var skypeUsers = repository.Get(it => it.OrganizationObjectGuid == input.ObjectId
                                                      &&
                                                      (it.UserAccountType == Constants.SkypeUserType.OnPremises ||
                                                       it.UserAccountType == Constants.SkypeUserType.Online));

                // The organization's users are converted to SkypeBulkUserDto so they can be
                // compared field by field with the uploaded rows.
                users = CoreHelper.ConvertObject<SkypeUser, SkypeBulkUserDto>(skypeUsers);

                // idx numbers the uploaded rows starting at 1, and userIds collects the row
                // numbers. Example: three uploads get Txt values "1", "2" and "3", idx ends at 4,
                // and userIds becomes 1, 2, 3, 4. So userIds[i] equals i + 1 at every position up
                // to the upload count.
                var idx = 1;
                List<int> userIds = new List<int> { 1 };
                var feasibleUsers = new List<SkypeBulkUserDto>();
                var rejectedUsers = new List<SkypeBulkUserDto>();

                // After this call users is a new List instance built from the organization's
                // users. The helpers below read it by position through ToList and IndexOf.
                when_fetching_unique_users_of_organization(ref users);
            
                using (DataTable usersTable = new DataTable("Users"))
                {
                    #region *Building the temp User table

                    // Each uploaded user is copied into feasibleUsers before its row is added. The
                    // row helper also replaces null string fields on the uploaded object itself
                    // with empty strings, so input.Users is changed in place.
                    input.Users.ForEach(usr =>
                    {
                        feasibleUsers.Add(new SkypeBulkUserDto()
                        {
                            DisplayName = usr.DisplayName,
                            FriendlyName = usr.FriendlyName,
                            GivenName = usr.GivenName,
                            SipAddress = usr.SipAddress,
                            TelephoneNumber = usr.TelephoneNumber
                        });
                        _Prepare_UsersTemp_TableWithScalability(usersTable, usr, ref idx);

                        userIds.Add(idx);
                    });

                    #endregion


                    //check inside the filtered skype users if the sip address already exists
                    bool firstTime = true;


                    #region *Query the entire Users table with Linq in memory
                    // firstTime goes by reference through the chain. The helpers run in a fixed
                    // order: SIP address, telephone number, friendly name, display name, given
                    // name. Each sees the feasible and rejected lists and the DataTable rows left
                    // by the ones before it.
                    when_querying_entire_users_table(input, users, usersTable, userIds, ref firstTime, feasibleUsers, rejectedUsers);

                    #endregion
                }



                //mapping between transaction output and api output
                output = new SkypeBulkUsersListDto()
                {
                    FeasibleUsers = feasibleUsers,
                    RejectedUsers = rejectedUsers
                };
            }

            return output;
        }


        /// <summary>
        /// Use dynamic query to check the feasibility of users match based on the user uploaded information.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="users">All the users list</param>
        /// <param name="usersTable">Contains the uploaded users converted into a temp users table</param>
        /// <param name="userIds">Generic row number list to be used to uniquely identify a feasible user</param>
        /// <param name="firstTime"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        private static void when_querying_entire_users_table(SkypeBulkUsersFeasibilityDto input, ICollection<SkypeBulkUserDto> users, DataTable usersTable, List<int> userIds, ref bool firstTime, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            // Each step receives the previous step's firstTime. Once a step finds a match it
            // becomes false and stays false, since no step sets it back to true.
            firstTime = when_checking_user_sipaddress_match(users, usersTable, userIds, firstTime, feasibleUsers, rejectedUsers);
            firstTime = when_checking_user_telephonenumber_match(users, usersTable, userIds, firstTime, feasibleUsers, rejectedUsers);
            firstTime = when_checking_user_friendlyname_match(users, usersTable, userIds, firstTime, feasibleUsers, rejectedUsers);
            firstTime = when_checking_user_displayname_match(users, usersTable, userIds, firstTime, feasibleUsers, rejectedUsers);
            // The given-name step is the only one that receives input, and the only one that can
            // remove rows from usersTable, through the six-argument overload.
            when_checking_user_givenname_match(users, ref firstTime, input, usersTable, userIds, feasibleUsers, rejectedUsers);
        }


        /// <summary>
        /// check matching with given name.
        /// </summary>
        /// <param name="users"></param>
        /// <param name="firstTime"></param>
        /// <param name="input"></param>
        /// <param name="usersTable"></param>
        /// <param name="userIds"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        private static void when_checking_user_givenname_match(ICollection<SkypeBulkUserDto> users, ref bool firstTime, SkypeBulkUsersFeasibilityDto input, DataTable usersTable, List<int> userIds, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            // The query keeps rows that have a telephone number, a friendly name and a display
            // name. It is a deferred LINQ query, so each enumeration reads usersTable as it is at
            // that moment.
            var output4 = new ArrayList();
            var resultGivenName = from user in usersTable.AsEnumerable()
                                  where user.Field<string>("TelephoneNumber") != String.Empty
                                        &&
                                        user.Field<string>("FriendlyName") != String.Empty
                                        &&
                                        user.Field<string>("DisplayName") != String.Empty
                                  select new
                                  {
                                      SipAddress = user.Field<string>("SipAddress"),
                                      TelephoneNumber = user.Field<string>("TelephoneNumber"),
                                      FriendlyName = user.Field<string>("FriendlyName"),
                                      DisplayName = user.Field<string>("DisplayName"),
                                      GivenName = user.Field<string>("GivenName")
                                  };

            bool duplicatesFoundGivenName =
                when_finding_duplicates(resultGivenName, firstTime, users, output4, out firstTime);

            // When nothing matched, adds the row numbers of uploaded users whose GivenName equals
            // no organization user's GivenName, using each upload's position in input.Users.
            // Example: uploads at positions 0 and 2 qualify, so userIds values 1 and 3 are added.
            if (duplicatesFoundGivenName == false)
                output4.AddRange(input.Users.Where(
                    user => users.All(y => y.GivenName != user.GivenName)).Select(user => userIds[input.Users.IndexOf(user)]).ToList());

            #region *Get the detailed list of users based on the row ids *

            // The six-argument overload acts only when output is empty. That happens only when no
            // match was found and no uploaded given name was unique.
            image_user_lists_with_selected_rows(users, output4, input, usersTable, rejectedUsers, feasibleUsers);

            #endregion
        }

        /// <summary>
        /// check matching with display name
        /// </summary>
        /// <param name="users"></param>
        /// <param name="usersTable"></param>
        /// <param name="userIds"></param>
        /// <param name="firstTime"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        /// <returns></returns>
        private static bool when_checking_user_displayname_match(ICollection<SkypeBulkUserDto> users, DataTable usersTable, List<int> userIds, bool firstTime, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            var output3 = new ArrayList();
            // Same filter as the given-name step, but the projection leaves out GivenName. Rows
            // with an empty telephone number, friendly name or display name are skipped. The query
            // is deferred and runs again in each helper below.
            var resultDisplayName = from user in usersTable.AsEnumerable()
                                    where user.Field<string>("TelephoneNumber") != String.Empty
                                          &&
                                          user.Field<string>("FriendlyName") != String.Empty
                                          &&
                                          user.Field<string>("DisplayName") != String.Empty
                                    select new
                                    {
                                        SipAddress = user.Field<string>("SipAddress"),
                                        TelephoneNumber = user.Field<string>("TelephoneNumber"),
                                        FriendlyName = user.Field<string>("FriendlyName"),
                                        DisplayName = user.Field<string>("DisplayName")
                                    };

            // The out value from the duplicate search is discarded here; instead, the else below
            // clears firstTime when a match was found.
            bool duplicatesFoundDisplayName =
                when_finding_duplicates(resultDisplayName, firstTime, users, output3, out bool firstTime2);
            // Moves the matched rows into rejectedUsers and removes the feasible users with the
            // same DisplayName; this does nothing when output is empty.
            image_duplicates_with_rejected(output3, resultDisplayName, rejectedUsers, feasibleUsers);

            // When nothing matched, adds one userIds entry for each organization user whose
            // DisplayName appears in no remaining row, taken at that user's position. The position
            // must be below userIds.Count, which is the upload count plus one.
            if (duplicatesFoundDisplayName == false)
                output3.AddRange(users.Where(
                    x => resultDisplayName.All
                             (e => e.DisplayName != x.DisplayName))
                    .Select(user => userIds[users.ToList().IndexOf(user)]).ToList());
            else firstTime = false;

            #region *Get the detailed list of users based on the row ids *

            // The values in output are compared with the organization users' Id values. Feasible
            // users that share a SIP address with a selected organization user are dropped from
            // feasibleUsers.
            image_user_lists_with_selected_rows(users, output3, feasibleUsers);

            #endregion

            // Returns false if this step or an earlier one found a match; otherwise returns the
            // value it received.
            return firstTime;
        }


        /// <summary>
        /// Check user with the same friendly name .
        /// </summary>
        /// <param name="users"></param>
        /// <param name="usersTable"></param>
        /// <param name="userIds"></param>
        /// <param name="firstTime"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        /// <returns></returns>
        private static bool when_checking_user_friendlyname_match(ICollection<SkypeBulkUserDto> users, DataTable usersTable, List<int> userIds, bool firstTime, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            var output2 = new ArrayList();
            // Keeps rows that have a telephone number and a friendly name, projecting SIP address,
            // telephone number and friendly name.
            var resultFriendlyName = from user in usersTable.AsEnumerable()
                                     where user.Field<string>("TelephoneNumber") != String.Empty
                                           &&
                                           user.Field<string>("FriendlyName") != String.Empty
                                     select new
                                     {
                                         SipAddress = user.Field<string>("SipAddress"),
                                         TelephoneNumber = user.Field<string>("TelephoneNumber"),
                                         FriendlyName = user.Field<string>("FriendlyName")
                                     };

            // As in the display-name step, the out value is discarded and firstTime is cleared in
            // the else when a match was found.
            bool duplicatesFoundFriendlyName =
                when_finding_duplicates(resultFriendlyName, firstTime, users, output2, out bool firstTime2);
            image_duplicates_with_rejected(output2, resultFriendlyName, rejectedUsers, feasibleUsers);

            //if duplicates are not found, get the list out of it directly
            if (duplicatesFoundFriendlyName == false)
                output2.AddRange(users.Where(
                    x => resultFriendlyName.All
                             (e => e.FriendlyName != x.FriendlyName))
                    .Select(user => userIds[users.ToList().IndexOf(user)]).ToList());
            else firstTime = false;

            #region *Get the detailed list of users based on the row ids *

            // Removes feasible users whose SIP address matches an organization user selected
            // through output.
            image_user_lists_with_selected_rows(users, output2, feasibleUsers);

            #endregion
            return firstTime;
        }


        /// <summary>
        /// Check user with same telephone number.
        /// </summary>
        /// <param name="users"></param>
        /// <param name="usersTable"></param>
        /// <param name="userIds"></param>
        /// <param name="firstTime"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        /// <returns></returns>
        private static bool when_checking_user_telephonenumber_match(ICollection<SkypeBulkUserDto> users, DataTable usersTable, List<int> userIds, bool firstTime, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            var output1 = new ArrayList();
            // Keeps every row that has a telephone number, projecting only SIP address and
            // telephone number.
            var resultTelephoneNumber = from user in usersTable.AsEnumerable()
                                        where user.Field<string>("TelephoneNumber") != String.Empty
                                        select new
                                        {
                                            SipAddress = user.Field<string>("SipAddress"),
                                            TelephoneNumber = user.Field<string>("TelephoneNumber")
                                        };

            bool duplicatesFoundTelephoneNumber =
                when_finding_duplicates(resultTelephoneNumber, firstTime, users, output1, out bool firstTime2);

            // Rejects the matched rows and removes feasible users with the same DisplayName, but
            // only when the search put something into output.
            image_duplicates_with_rejected(output1, resultTelephoneNumber, rejectedUsers, feasibleUsers);

            // When nothing matched, adds userIds entries for organization users whose telephone
            // number equals no remaining row's number, indexed by position in users.
            if (duplicatesFoundTelephoneNumber == false)
                output1.AddRange(users.Where(
                    x => resultTelephoneNumber.All
                             (e => e.TelephoneNumber != x.TelephoneNumber))
                    .Select(user => userIds[users.ToList().IndexOf(user)]).ToList());
            else firstTime = false;

            #region *Get the detailed list of users based on the row ids *

            // Removes feasible users whose SIP address matches an organization user selected
            // through output.
            image_user_lists_with_selected_rows(users, output1, feasibleUsers);

            #endregion


            return firstTime;
        }

        /// <summary>
        ///  check user with same sip address
        /// </summary>
        /// <param name="users"></param>
        /// <param name="usersTable"></param>
        /// <param name="userIds"></param>
        /// <param name="firstTime"></param>
        /// <param name="feasibleUsers"></param>
        /// <param name="rejectedUsers"></param>
        /// <returns></returns>
        private static bool when_checking_user_sipaddress_match(ICollection<SkypeBulkUserDto> users, DataTable usersTable, List<int> userIds, bool firstTime, List<SkypeBulkUserDto> feasibleUsers, List<SkypeBulkUserDto> rejectedUsers)
        {
            var output = new ArrayList();
            // Only rows with a SIP address take part, and the projection holds the SIP address
            // alone. Unlike the next three steps, this one also writes firstTime through the out
            // argument.
            var resultSipAddress = from user in usersTable.AsEnumerable()
                                   where user.Field<string>("SipAddress") != String.Empty
                                   select new { SipAddress = user.Field<string>("SipAddress") };
            //check for duplicates of match, will create duplicates in case of duplicates present
            bool duplicatesFoundSipAddress =
                when_finding_duplicates(resultSipAddress, firstTime, users, output, out firstTime);

            // Rejects the matched rows and removes feasible users with the same DisplayName
            // whenever output is non-empty.
            image_duplicates_with_rejected(output, resultSipAddress, rejectedUsers, feasibleUsers);

            //if duplicates are not found, get the list out of it directly
            if (duplicatesFoundSipAddress == false)
                output.AddRange(users.Where(
                    x => resultSipAddress.All
                             (e => e.SipAddress != x.SipAddress))
                    .Select(user => userIds[users.ToList().IndexOf(user)]).ToList());
            else firstTime = false;

            #region *Get the detailed list of users based on the row ids *

            // Removes feasible users whose SIP address matches an organization user selected
            // through output.
            image_user_lists_with_selected_rows(users, output, feasibleUsers);

            #endregion

            // Returns false when a match was found, so every later step starts with false.
            return firstTime;
        }

        /// <summary>
        /// Make the begining users with selected rows ready to be listed for the feasibility test
        /// </summary>
        /// <param name="users"></param>
        /// <param name="output"></param>
        /// <param name="input"></param>
        /// <param name="usersTable"></param>
        /// <param name="rejectedUsers"></param>
        /// <param name="feasibleUsers"></param>
        private static void image_user_lists_with_selected_rows(ICollection<SkypeBulkUserDto> users, ArrayList output,
            SkypeBulkUsersFeasibilityDto input, DataTable usersTable, List<SkypeBulkUserDto> rejectedUsers,
            List<SkypeBulkUserDto> feasibleUsers)
        {
            // Acts only when the given-name step produced an empty output. Each organization user
            // whose SipAddress appears in the upload selects the matching uploaded user. That user
            // is added to rejectedUsers and removed from feasibleUsers, and its row is removed
            // from usersTable. SingleOrDefault throws if two uploaded users share that SIP
            // address.
            if (output.Count == 0)
            {
                foreach (var rejUser in users.Where(user => input.Users.Any(e => e.SipAddress == user.SipAddress))
                    .Select(user => input.Users.SingleOrDefault(e => e.SipAddress == user.SipAddress)))
                {
                    // If adding to rejectedUsers fails, the message is written to the console and
                    // that user's removals still run.
                    try
                    {
                        rejectedUsers.Add(new SkypeBulkUserDto()
                        {
                            SipAddress = rejUser.SipAddress,
                            TelephoneNumber = rejUser.TelephoneNumber,
                            FriendlyName = rejUser.FriendlyName,
                            DisplayName = rejUser.DisplayName
                        });
                    }
                    catch (Exception ee)
                    {
                        Console.Write(ee.Message);
                    }
                    // List.Remove receives a new instance with the same five fields. It removes an
                    // entry only if SkypeBulkUserDto equality compares those values; with
                    // reference equality nothing is removed.
                    if (feasibleUsers.Count > 0)
                        feasibleUsers.Remove(new SkypeBulkUserDto()
                        {
                            DisplayName = rejUser.DisplayName,
                            FriendlyName = rejUser.FriendlyName,
                            GivenName = rejUser.GivenName,
                            SipAddress = rejUser.SipAddress,
                            TelephoneNumber = rejUser.TelephoneNumber
                        });
                    // The user's position in input.Users is used as the row position; the two line
                    // up because rows were added in input.Users order.
                    usersTable.Rows.RemoveAt(input.Users.FindIndex(u => u.SipAddress == rejUser.SipAddress));
                }
            }
        }


        /// <summary>
        /// Exactitude check list of users based on the target indexable row list.
        /// </summary>
        /// <param name="users"></param>
        /// <param name="output"></param>
        /// <param name="feasibleUsers"></param>
        private static void image_user_lists_with_selected_rows(ICollection<SkypeBulkUserDto> users, ArrayList output, List<SkypeBulkUserDto> feasibleUsers)
        {
            // output holds boxed ints, and ArrayList.Contains compares them by value with each
            // organization user's Id. The selected users are copied into new DTOs that keep only
            // five fields.
            var matchedSipAddressDisplayNameList =
                users.Where(user => output.Contains(user.Id)).Select(user => new SkypeBulkUserDto
                {
                    DisplayName = user.DisplayName,
                    FriendlyName = user.FriendlyName,
                    GivenName = user.GivenName,
                    SipAddress = user.SipAddress,
                    TelephoneNumber = user.TelephoneNumber
                }).ToList();

            foreach (var user in matchedSipAddressDisplayNameList)
            {
                // SingleOrDefault throws InvalidOperationException when two feasible users share
                // the SIP address. The Remove below depends on value equality, as in the other
                // overload.
                var single = feasibleUsers.SingleOrDefault(e => e.SipAddress == user.SipAddress);
                if (single != null)
                    feasibleUsers.Remove(new SkypeBulkUserDto()
                    {
                        DisplayName = single.DisplayName,
                        FriendlyName = single.FriendlyName,
                        GivenName = single.GivenName,
                        SipAddress = single.SipAddress,
                        TelephoneNumber = single.TelephoneNumber
                    });
            }
        }

        /// <summary>
        /// Image duplicates/matches with lists of rejected users.
        /// </summary>
        /// <param name="output"></param>
        /// <param name="result"></param>
        /// <param name="rejectedUsers"></param>
        /// <param name="feasibleUsers"></param>
        private static void image_duplicates_with_rejected(ArrayList output, IEnumerable<object> result, List<SkypeBulkUserDto> rejectedUsers, List<SkypeBulkUserDto> feasibleUsers)
        {
            // Runs only when the duplicate search found a match. Each projected row is rebuilt
            // into a SkypeBulkUserDto by splitting the anonymous object's ToString text at commas
            // and equals signs, at fixed positions, and appended to rejectedUsers. The feasible
            // user with the same DisplayName is then removed.
            if (output.Count > 0)
            {
                // The projection is deferred, so these splits run while the foreach below
                // enumerates it, against usersTable as it is at that time.
                var enumerable = result.Select(resultElement => new SkypeBulkUserDto()
                {
                    DisplayName = resultElement.ToString().Split(',')[0].ToString().Split('=')[1],
                    FriendlyName = resultElement.ToString().Split(',')[1].ToString().Split('=')[1],
                    GivenName = resultElement.ToString().Split(',')[2].ToString().Split('=')[1].TrimEnd('}'),
                    SipAddress = resultElement.ToString().Split(',')[1].ToString().Split('=')[1],
                    TelephoneNumber = resultElement.ToString().Split(',')[0].ToString().Split('=')[1]
                });

                foreach (var user in enumerable)
                {
                    var obj = new SkypeBulkUserDto();
                    obj = user;
                    rejectedUsers.Add(obj);
                    // SingleOrDefault throws when more than one feasible user has the same
                    // DisplayName. The removal depends on SkypeBulkUserDto value equality, as
                    // elsewhere.
                    var singleOrDefault = feasibleUsers.SingleOrDefault(x => x.DisplayName == obj.DisplayName);
                    if (singleOrDefault != null)
                        feasibleUsers.Remove(new SkypeBulkUserDto()
                        {
                            DisplayName = singleOrDefault.DisplayName,
                            FriendlyName = singleOrDefault.FriendlyName,
                            GivenName = singleOrDefault.GivenName,
                            SipAddress = singleOrDefault.SipAddress,
                            TelephoneNumber = singleOrDefault.TelephoneNumber
                        });
                }
            }
        }

        /// <summary>
        /// Check duplicates of query matches
        /// </summary>
        /// <param name="resultIn"></param>
        /// <param name="firstTimeIn"></param>
        /// <param name="usersIn"></param>
        /// <param name="output"></param>
        /// <param name="firstTimeOut"></param>
        /// <returns></returns>
        private static bool when_finding_duplicates(IEnumerable<object> resultIn, bool firstTimeIn, ICollection<SkypeBulkUserDto> usersIn, ArrayList output, out bool firstTimeOut)
        {
            //check for duplicates
            bool duplicatesFound = false;
            // firstTimeOut starts as the incoming value and is cleared only on a match.
            firstTimeOut = firstTimeIn;
            foreach (var resultElement in resultIn)
            {
                // For each row, takes the part of its ToString text before the first comma and,
                // within it, the substring after the first equals sign. That text is compared with
                // every organization user's DisplayName, and the Ids of matching users are added
                // to output. The first row that adds anything stops the loop.
                output.AddRange(usersIn.Where(x => x.DisplayName == resultElement.ToString().Split(',')[0].ToString().Split('=')[1]).Select(user => user.Id).ToList());

                //if duplicates found stop the iterations
                if (output.Count > 0)
                {
                    duplicatesFound = true;
                    firstTimeOut = false;
                    break;
                }
            }

            // Returns false when no row matched; output then stays empty and firstTimeOut keeps
            // its incoming value.
            return duplicatesFound;
        }

        /// <summary>
        /// Fetch unique users based on upload request
        /// * It's slow to use query funtion in memory, so rectify it
        /// * therefore fetching by each set of as few unique users as possible, speedily
        /// </summary>
        /// <param name="users"></param>
        private static void when_fetching_unique_users_of_organization(ref ICollection<SkypeBulkUserDto> users)
        {
            // Builds a new list of the organization's users that pass the six-field comparison
            // against some user in the same collection. The caller's reference is then replaced
            // with that list through ref.
            List<SkypeBulkUserDto> usersReselect = new List<SkypeBulkUserDto>();
            var allUsers = users;

            allUsers.Where(user => allUsers.Any(
                //so that it's unique based on opt: sipaddress, telephonenumber, friendlyname
                e => e.SipAddress == user.SipAddress
                     &&
                     e.TelephoneNumber == user.TelephoneNumber
                     &&
                     e.FriendlyName == user.FriendlyName
                     &&
                     //so that it's unique based on opt: DisplayName, FriendlyName, GivenName(any order)
                     e.DisplayName == user.DisplayName
                     &&
                     e.FriendlyName == user.FriendlyName
                     &&
                     e.GivenName == user.GivenName
            )).ToList().ForEach(user => usersReselect.Add(user)); ;
            users = usersReselect;
        }


        /// <summary>
        /// Build users table with scalability on uploaded bulk users.
        /// </summary>
        /// <param name="usersTable"></param>
        /// <param name="user"></param>
        /// <param name="idx"></param>
        private static void _Prepare_UsersTemp_TableWithScalability(DataTable usersTable, SkypeBulkUserDto user, ref int idx)
        {
            // Null fields become empty strings on the caller's object, so the row filters, which
            // test != String.Empty, treat missing and empty values alike. Example: a user uploaded
            // without a telephone number gets "", so the telephone, friendly, display and given
            // steps skip that row.
            if (user.SipAddress == null)
                user.SipAddress = string.Empty;
            if (user.TelephoneNumber == null)
                user.TelephoneNumber = string.Empty;
            if (user.FriendlyName == null)
                user.FriendlyName = string.Empty;
            if (user.DisplayName == null)
                user.DisplayName = string.Empty;
            if (user.GivenName == null)
                user.GivenName = string.Empty;

            DataColumn column;
            DataRow dRow;

            // Columns are created only on the first call for a table. Their order must match the
            // ItemArray below: SipAddress, TelephoneNumber, FriendlyName, DisplayName, GivenName,
            // then Txt. The local variable names do not follow the column names.
            if (usersTable.Columns.Count == 0)
            {
                // Create new DataColumn, set DataType, ColumnName and add to DataTable.

                #region *Make columns of User table

                var givenNameColumn = usersTable.Columns.Add("SipAddress", typeof(string));
                var telephoneNumberColumn = usersTable.Columns.Add("TelephoneNumber", typeof(string));
                var friendlyNameColumn = usersTable.Columns.Add("FriendlyName", typeof(string));
                var displayNameColumn = usersTable.Columns.Add("DisplayName", typeof(string));
                var sipAddressColumn = usersTable.Columns.Add("GivenName", typeof(string));

                #endregion

                #region *Make primary key from the SipAddress column

                // Txt holds the row number as text and forms the primary key together with
                // SipAddress. Two uploaded users with the same SIP address, or with empty SIP
                // addresses, therefore still get distinct keys, and adding the row raises no
                // constraint error.
                column = _Make_DataColumn_Typeof_StringType("Txt");

                // Add the Column to the DataColumnCollection.
                usersTable.Columns.Add(column);

                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = usersTable.Columns["SipAddress"];
                PrimaryKeyColumns[1] = column;
                usersTable.PrimaryKey = PrimaryKeyColumns;

                #endregion
            }

            #region *Add rows to User table with the columns having user's values

            // ItemArray values follow the column order. idx is written as text and then advanced
            // through the ref parameter, so the caller's next row gets the next number. Example:
            // idx 1 writes "1" and leaves idx at 2.
            dRow = usersTable.NewRow();
            dRow.ItemArray = new object[] { user.SipAddress, user.TelephoneNumber, user.FriendlyName, user.DisplayName, user.GivenName, Convert.ToString(idx) };
            idx += 1;
            usersTable.Rows.Add(dRow);

            #endregion
        }

        /// <summary>
        /// Make a column of type System.String
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private static DataColumn _Make_DataColumn_Typeof_StringType(string columnName)
        {
            // Type.GetType("System.String") resolves to the same type as typeof(string).
            var column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = columnName;
            return column;
        }

        /// <summary>
        /// Adding Bulk Skype Users
        /// </summary>
        /// <param name="inputDto"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns>Information regarding succeded and failed user creations</returns>
        public SkypeBulkUsersListDto AddBulkSkypeUsers(SkypeBulkUsersListDto inputDto,
            ServerRoleDto serverRoleDetails)
        {
            // Takes the output of the feasibility check. Each feasible user is created through
            // AddSkypeUser, and failures plus the incoming rejected users are collected in a new
            // rejected list. Errors from the argument checks, license lookup, endpoint lookup and
            // endpoint-type choice are thrown. Errors inside AddSkypeUser are recorded per user
            // instead.
            SkypeBulkUsersListDto output;
            var rejectedUsers = new List<SkypeBulkUserDto>();

            if (inputDto == null)
                throw new ArgumentNullException(ErrorCodes.EnterAnyValue);

            // Throws only when both lists are null or both are empty. Past these checks both lists
            // are dereferenced, so each must be non-null.
            if (inputDto.FeasibleUsers == null && inputDto.RejectedUsers == null)
                throw new ArgumentNullException(ErrorCodes.NoData);

            if (inputDto.FeasibleUsers.Count == 0 &&
                inputDto.RejectedUsers.Count == 0)
                throw new ArgumentNullException(ErrorCodes.NoData);

            // This uses the License property, not a license transaction from the factory. An
            // organization without license details throws before any user is processed.
            var organizationLicenseDetails = License.GetOrganizationLicenseDetails(inputDto.ObjectId);

            if (organizationLicenseDetails == null ||
                organizationLicenseDetails.Details.Count == 0)
                throw new InvalidOperationException(
                    ErrorCodes
                        .AddBulkSkypeUsersOrgLicenceDtlEmptyException);

            var objectId = inputDto.ObjectId;

            // The default provisioning endpoint must exist, and its ExternalOnServer2010Id and
            // ExternalOnServer2013Id must both be non-zero. These ids are the default server ids
            // for the CloudServ and Server13 endpoint types below.
            var getProvBladeDetails = ProvisioningManager.GetProvisioningEndpointDetails(false);

            var provPayLoad =
                ExecuteGetProvisionEndpointsV2Dto(getProvBladeDetails);
            if (provPayLoad == null)
                throw new InvalidOperationException(
                    ErrorCodes
                        .AddBulkSkypeUsersGetProvEndpointsNullException);

            //check for server10Id and 13 Id
            if (provPayLoad.ExternalOnServer2010Id == 0 ||
                provPayLoad.ExternalOnServer2013Id == 0)
                throw new InvalidOperationException(
                    ErrorCodes
                        .AddBulkSkypeUsersGetProvEndpointsZeroException);


            foreach (var user in inputDto.FeasibleUsers)
            {
                var user1 = user;
                // feasibleUser is the first entry with the same SipAddress as the current one.
                // That is the current user itself, unless an earlier entry shares the address. Its
                // TempPoolName, DomainName, ServerType and ETelNum drive the pool, domain and line
                // settings.
                var feasibleUser = inputDto.FeasibleUsers.FirstOrDefault(e => e.SipAddress == user1.SipAddress);
                // The endpoint type comes from the first online license entry, so it is the same
                // on every iteration. A null or blank value defaults to OnPremise.
                var endPointType =
                    organizationLicenseDetails.Details.FirstOrDefault(m => m.IsOnline)
                        ?.EndPointType;
                if (string.IsNullOrWhiteSpace(endPointType))
                {
                    //default end point type as on premise
                    endPointType = Constants.EndPointType.OnPremise;
                }

                int serverNameId;
                // OnPremise and unknown types throw NotImplemented. This switch is outside the try
                // around AddSkypeUser, so such a throw ends the whole call instead of rejecting
                // one user, and users created earlier in the loop stay created.
                switch (endPointType)
                {
                    case Constants.EndPointType.OnPremise:
                        throw new InvalidOperationException(
                                    ErrorCodes.NotImplemented);
                    case Constants.EndPointType.CloudServ:
                        serverNameId = provPayLoad.ExternalOnServer2010Id;
                        // A non-empty TempPoolName replaces the default server id with the id of
                        // the endpoint whose PoolName matches. Single quotes are doubled to form
                        // an OData string literal, so a'b becomes 'a''b'. A null TempPoolName also
                        // passes the != "" test and produces the filter PoolName eq ''.
                        if (feasibleUser != null && feasibleUser.TempPoolName != "")
                        {
                            var endP = ProvisioningManager.GetEndpoints
                                ($"?$filter=PoolName eq '{feasibleUser.TempPoolName?.Replace("'", "''")}'");
                            var payLoad1 = ExecuteGetProvisionEndpointsV2Dto(endP);
                            serverNameId = payLoad1.ExternalProvisionEndpointsId;
                        }
                        break;
                    case Constants.EndPointType.Server13:
                        serverNameId = provPayLoad.ExternalOnServer2013Id;
                        if (feasibleUser != null && feasibleUser.TempPoolName != "")
                        {
                            var endP = ProvisioningManager.GetEndpoints
                                    ($"?$filter=PoolName eq '{feasibleUser.TempPoolName?.Replace("'", "''")}'");
                            var payLoad1 = ExecuteGetProvisionEndpointsV2Dto(endP);
                            serverNameId = payLoad1.ExternalProvisionEndpointsId;
                        }
                        break;
                    default:
                        throw new InvalidOperationException(
                            ErrorCodes.NotImplemented);
                }

                // Only CloudServ users are flagged online and given the Online account type;
                // Server13 users are on-premises. ServerVersion is the literal "2015" for
                // CloudServ and "2010" otherwise, and HostedVoiceMail is the literal "True". Every
                // user is sent as active and marked as bulk-posted.
                var skypeUserDto = new SkypeUserDto
                {
                    OrganizationId = inputDto.OrganizationId,
                    IsOnlineUser = Convert.ToBoolean(endPointType == Constants.EndPointType.CloudServ),
                    ServerId = serverNameId,
                    UserAccountType = (int)(endPointType == Constants.EndPointType.CloudServ ? Constants.SkypeUserType.Online : Constants.SkypeUserType.OnPremises),
                    EndPointType = endPointType,
                    Number = user.TelephoneNumber,
                    Password = user.Password,
                    GivenName = user.GivenName,
                    MiddleName = user.MiddleName,
                    DisplayName = user.DisplayName,
                    BlockExternalChats = user.BlockExternalChats,
                    BlockExternalFileTransfers = user.BlockExternalFileTransfers,
                    BlockExternalMessages = user.BlockExternalMessages,
                    BlockExternalVideoConferencing = user.BlockExternalVideoConferencing,
                    BlockPublicCalls = user.BlockPublicCalls,
                    BlockRemoteDesktopSharing = user.BlockRemoteDesktopSharing,
                    BlockIncomingVideo = user.BlockIncomingVideo,
                    EmailAddresses = user.EmailAddresses,
                    FriendlyName = user.FriendlyName,
                    Hosted = user.Hosted,
                    IpPhonePolicy = user.IpPhonePolicy,
                    IpPhone = user.IpPhone,
                    MaxNumberOfContacts = user.MaxNumberOfContacts,
                    McxApiSupported = user.McxApiSupported,
                    MustChangePassword = user.MustChangePassword,
                    LoginName = user.LoginName,
                    McxServiceSupported = user.McxServiceSupported,
                    ProxyAddresses = user.ProxyAddresses,
                    UserAccountName = user.UserAccountName,
                    SimpleName = user.SimpleName,
                    TenantDialPlan = user.TenantDialPlan,
                    TimeZone = user.TimeZone,
                    UserPrincipalName = user.UserPrincipalName,
                    VoicePolicy = user.VoicePolicy,
                    ServerName = feasibleUser?.TempPoolName,
                    OrganizationObjectGuid = inputDto.ObjectId,
                    SipDomain = feasibleUser?.DomainName,
                    PrimarySipAddress = user.SipAddress,
                    ServerVersion = endPointType == Constants.EndPointType.CloudServ ? "2015" : "2010",
                    ServerType = feasibleUser?.ServerType,
                    LineUri = feasibleUser?.TelephoneNumber != "" ? feasibleUser.ETelNum : "",
                    HostedVoiceMail = "True",
                    IsActive = true,
                    IsBulkPosted = true
                };

                try
                {
                    // serverRoleDetails is passed as null. The created user's result is not kept,
                    // because the output returns the feasible list as it was received.
                    var output2 = AddSkypeUser(skypeUserDto, null);

                }
                catch (Exception e)
                {
                    // Each failure is logged twice, once with the stack trace and once with the
                    // message. The user is then copied into rejectedUsers with ErrorMessage set to
                    // the exception message, which AddSkypeUser passes through unchanged.
                    Logger.Error("AddBulkSkypeUsers Error Stack Trace:" + e.StackTrace);
                    Logger.Error("AddBulkSkypeUsers Error " + e.Message);
                    rejectedUsers.Add(new SkypeBulkUserDto
                    {
                        Id = user.Id,
                        OrganizationId = user.OrganizationId,
                        SipAddress = user.SipAddress,
                        TelephoneNumber = user.TelephoneNumber,
                        Password = user.Password,
                        GivenName = user.GivenName,
                        MiddleName = user.MiddleName,
                        MaxNumberOfContacts = user.MaxNumberOfContacts,
                        DisplayName = user.DisplayName,
                        BlockExternalChats = user.BlockExternalChats,
                        BlockExternalFileTransfers = user.BlockExternalFileTransfers,
                        BlockExternalMessages = user.BlockExternalMessages,
                        BlockExternalVideoConferencing = user.BlockExternalVideoConferencing,
                        BlockPublicCalls = user.BlockPublicCalls,
                        BlockRemoteDesktopSharing = user.BlockRemoteDesktopSharing,
                        BlockIncomingVideo = user.BlockIncomingVideo,
                        EmailAddresses = user.EmailAddresses,
                        FriendlyName = user.FriendlyName,
                        Hosted = user.Hosted,
                        IpPhonePolicy = user.IpPhonePolicy,
                        IpPhone = user.IpPhone,
                        McxApiSupported = user.McxApiSupported,
                        MustChangePassword = user.MustChangePassword,
                        LoginName = user.LoginName,
                        McxServiceSupported = user.McxServiceSupported,
                        ProxyAddresses = user.ProxyAddresses,
                        UserAccountName = user.UserAccountName,
                        SimpleName = user.SimpleName,
                        TenantDialPlan = user.TenantDialPlan,
                        TimeZone = user.TimeZone,
                        UserPrincipalName = user.UserPrincipalName,
                        VoicePolicy = user.VoicePolicy,
                        EndPointType = user.EndPointType,
                        ServerType = user.ServerType,
                        ErrorMessage = e.Message
                    });
                }
            }

            // Users already rejected by the feasibility check are appended after the new failures,
            // without an ErrorMessage.
            for (var index = 0; index < inputDto.RejectedUsers.Count; index++)
            {
                var user = inputDto.RejectedUsers[index];
                rejectedUsers?.Add(new SkypeBulkUserDto
                {
                    Id = user.Id,
                    OrganizationId = user.OrganizationId,
                    SipAddress = user.SipAddress,
                    TelephoneNumber = user.TelephoneNumber,
                    Password = user.Password,
                    GivenName = user.GivenName,
                    MiddleName = user.MiddleName,
                    MaxNumberOfContacts = user.MaxNumberOfContacts,
                    DisplayName = user.DisplayName,
                    BlockExternalChats = user.BlockExternalChats,
                    BlockExternalFileTransfers = user.BlockExternalFileTransfers,
                    BlockExternalMessages = user.BlockExternalMessages,
                    BlockExternalVideoConferencing = user.BlockExternalVideoConferencing,
                    BlockPublicCalls = user.BlockPublicCalls,
                    BlockRemoteDesktopSharing = user.BlockRemoteDesktopSharing,
                    BlockIncomingVideo = user.BlockIncomingVideo,
                    EmailAddresses = user.EmailAddresses,
                    FriendlyName = user.FriendlyName,
                    Hosted = user.Hosted,
                    IpPhonePolicy = user.IpPhonePolicy,
                    IpPhone = user.IpPhone,
                    McxApiSupported = user.McxApiSupported,
                    MustChangePassword = user.MustChangePassword,
                    LoginName = user.LoginName,
                    McxServiceSupported = user.McxServiceSupported,
                    ProxyAddresses = user.ProxyAddresses,
                    UserAccountName = user.UserAccountName,
                    SimpleName = user.SimpleName,
                    TenantDialPlan = user.TenantDialPlan,
                    TimeZone = user.TimeZone,
                    UserPrincipalName = user.UserPrincipalName,
                    VoicePolicy = user.VoicePolicy,
                    EndPointType = user.EndPointType,
                    ServerType = user.ServerType
                });
            }

            // FeasibleUsers is the input list unchanged, so a user whose creation failed appears
            // both there and in RejectedUsers.
            output = new SkypeBulkUsersListDto
            {
                RejectedUsers = rejectedUsers,
                OrganizationId = inputDto.OrganizationId,
                ObjectId = objectId,
                FeasibleUsers = inputDto.FeasibleUsers
            };

            return output;
        }

        /// <summary>
        /// Update skype user telephony settings
        /// </summary>
        /// <param name="telephonySettingsDto"></param>
        /// <returns></returns>
        public StatusDto UpdateSkypeUserTelephonySettings(
            SkypeUserTelephonySettingsDto telephonySettingsDto)
        {
            StatusDto status;
            // A null request throws InvalidOperationException with InputDataInvalid rather than an
            // argument exception. The user is found by Id using the request's ServiceId. Online
            // users and P2P endpoints are refused with UpdateTelephonySettingsFailed before any
            // remote call.
            if (telephonySettingsDto == null)
                throw new InvalidOperationException(
                    ErrorCodes.InputDataInvalid);
            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                var skypeUserObj =
                    repository.Get(it => it.Id == telephonySettingsDto.ServiceId)
                        .FirstOrDefault();

                if (skypeUserObj == null)
                    throw new InvalidOperationException(
                        ErrorCodes.SkypeUserNotFound);

                if (skypeUserObj.UserAccountType ==
                    Constants.OnlineLicense.SkypeUserTypeOnline ||
                    skypeUserObj.EndPointType ==
                    Constants.EndPointType.P2P)
                {
                    throw new InvalidOperationException(
                        ErrorCodes.UpdateTelephonySettingsFailed);
                }

                var telephonyData =
                    CoreHelper
                        .ConvertObject<SkypeUserTelephonySettingsDto,
                            SkypeUserTelephonySettings>(
                            telephonySettingsDto);
                // ConvertRecord is called here with null, where other methods in this class pass
                // string.Empty or Constants.NullConstant.
                CoreHelper.ConvertRecord(telephonyData, null);

                //update in api
                var client =
                    HttpClientFactory
                        .CreateMsg(
                            Constants.ProvisioningAPITenantModule);

                // The PUT expects Created, and the StatusDto read from the body is returned as is,
                // so the provisioning API's answer decides success or failure.
                var telephonyPutResult =
                    client.Put(
                        Constants.UserTelephonySettiingsUri,
                        telephonyData,
                        HttpStatusCode.Created);
                var response =
                    telephonyPutResult.Content
                        .ReadAsAsync<StatusDto>()
                        .Result;
                return response;
            }
        }

        /// <summary>
        /// Update User Policy Settings
        /// </summary>
        /// <param name="userPolicySettingsDto"></param>
        /// <returns></returns>
        public StatusDto UpdateSkypeUserPolicySettings(
            SkypeUserPolicySettingsDto userPolicySettingsDto)
        {
            // The request is dereferenced before any check, so a null argument throws
            // NullReferenceException. Only ServiceId is validated, and it must be positive.
            var serviceId = userPolicySettingsDto.ServiceId;
            var lyncUserPerDialPlanSetting =
                userPolicySettingsDto.LyncUserPerDialPlanSetting;
            var cpsPolicyUserType =
                userPolicySettingsDto.CpsPolicyUserType;
            var cpsPolicyConfigurationScope =
                userPolicySettingsDto
                    .CpsPolicyConfigurationScope;
            var ipPhonePolicy = userPolicySettingsDto.IpPhonePolicy;
            var excPolicyBypassId =
                userPolicySettingsDto.ExcPolicyBypassId;
            var excPolicyEffectPolicy =
                userPolicySettingsDto.ExcPolicyEffectPolicy;
            var excPolicyEnabled =
                userPolicySettingsDto.ExcPolicyEnabled;
            var excPolicyGpoName =
                userPolicySettingsDto.ExcPolicyGpoName;
            var excPolicyType =
                userPolicySettingsDto.ExcPolicyType;
            var mcxSmsPolicyDefault =
                userPolicySettingsDto.MCXSMSPolicyDefault;
            var mcxSmsPolicyId = userPolicySettingsDto.MCXSMSPolicyId;
            var coexMode = userPolicySettingsDto.CoexMode;
            if (serviceId <= 0)
                throw new InvalidOperationException(
                    ErrorCodes.SkypeUserServerIdRequired);

            using (var scope = new UnitOfWorkScope())
            {
                var unitOfWork = scope.UnitOfWork;
                var repository = unitOfWork.Repository<SkypeUser>();

                // Only online users may change policies, the opposite of the telephony rule above.
                // The projection loads just the account and endpoint types for this check.
                var skypeUserObj =
                    repository.Get(it => it.Id == serviceId)
                        .Select(m => new
                        {
                            m.UserAccountType,
                            m.EndPointType
                        }).FirstOrDefault();
                if (skypeUserObj == null)
                    throw new InvalidOperationException(
                        ErrorCodes.SkypeUserNotFound);

                if (skypeUserObj.UserAccountType !=
                    Constants.OnlineLicense.SkypeUserTypeOnline)
                    throw new InvalidOperationException(
                        ErrorCodes.UpdateUserPolicyInvalidUserType);

                // One client from CreateMsg serves all six PUTs below.
                var client =
                    HttpClientFactory
                        .CreateMsg(
                            Constants.ProvisioningAPITenantModule);

                //get the policies from context
                //use to extract the text to be inserted
                var getLicenseById =
                    ProvisioningManager.GetPolicyById(
                        userPolicySettingsDto.ApplicablePolicyForExc,
                        (int)Constants.PolicyType.ExCPolicy);

                // The ExC policy lookup must succeed and return both ExternalEx and ExternalCs,
                // each with a non-null Context. Each missing piece throws its own error code
                // before any remote change is made.
                if (getLicenseById.HasError)
                    throw new InvalidOperationException(
                        ErrorCodes
                            .SkypeUserPolicyTogetherWithLicenseChangeResponseError);


                if (getLicenseById.ExternalEx == null)
                    throw new InvalidOperationException(
                        ErrorCodes
                            .SkypeUserPolicyTogetherWithLicenseChangeExExternalExNull);

                if (getLicenseById.ExternalEx.Context == null)
                    throw new InvalidOperationException(
                        ErrorCodes
                            .SkypeUserPolicyExContextIsMissing);

                if (getLicenseById.ExternalCs == null)
                    throw new InvalidOperationException(
                        ErrorCodes
                            .SkypeUserPolicyTogetherWithLicenseChangeUi);

                if (getLicenseById.ExternalCs.Context == null)
                    throw new InvalidOperationException(
                        ErrorCodes
                            .SkypeUserPolicyUiSubscriberContextIsMissing);

                // The effect policy stored in the database is replaced by ExternalEx.Context from
                // the policy lookup. The PUT calls below still send userPolicySettingsDto as
                // received, with its own ExcPolicyEffectPolicy.
                if (getLicenseById.ExternalEx.Context != null)
                    excPolicyEffectPolicy =
                        getLicenseById.ExternalEx.Context;

                //failure in a single policy changing operation should not
                //terminate the other ones
                //possible value therefore in an union with status for each
                var companyPolicyResponse =
                    client.Put(
                            Constants
                                .UserCompanyPolicySettingsUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                // A call counts as failed only when a body was read, IsSuccess is false and Errors
                // is non-empty. A null body, or a failure with an empty Errors list, counts as
                // success. The same rule is repeated for each of the six calls.
                var companyPolicyResponseStatus =
                    true;
                if (companyPolicyResponse != null)
                {
                    if (!companyPolicyResponse.IsSuccess)
                    {
                        if (companyPolicyResponse.Errors
                                .Count >
                            0)
                        {
                            companyPolicyResponseStatus =
                                false;
                        }
                    }
                }

                // The remaining five PUTs send the same DTO, each with OK expected and its own
                // status flag, to: the IP phone policy, profile properties, exchange enable, MCX
                // service policy and per-directory search URIs.
                var ipphonePolicyResult =
                    client.Put(
                            Constants
                                .UserIpPhonePolicySettingUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                var ipphonePolicyResultStatus = true;
                if (ipphonePolicyResult != null)
                {
                    if (!ipphonePolicyResult.IsSuccess)
                    {
                        if (ipphonePolicyResult.Errors
                                .Count > 0)
                        {
                            ipphonePolicyResultStatus =
                                false;
                        }
                    }
                }

                var profilePropResponse =
                    client.Put(
                            Constants
                                .UserProfilePropertiesUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                var profilePropResponseStatus = true;
                if (profilePropResponse != null)
                {
                    if (!profilePropResponse.IsSuccess)
                    {
                        if (profilePropResponse.Errors
                                .Count > 0)
                        {
                            profilePropResponseStatus =
                                false;
                        }
                    }
                }

                var excEnableResult =
                    client.Put(
                            Constants
                                .UserExchangeEnableUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                var excEnableResultStatus = true;
                if (excEnableResult != null)
                {
                    if (!excEnableResult.IsSuccess)
                    {
                        if (excEnableResult.Errors
                                .Count > 0)
                        {
                            excEnableResultStatus =
                                false;
                        }
                    }
                }

                var mcxServicePolicyResult =
                    client.Put(
                            Constants
                                .UserMcxServicePolicyUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                var mcxServicePolicyResultStatus = true;
                if (mcxServicePolicyResult != null)
                {
                    if (!mcxServicePolicyResult.IsSuccess)
                    {
                        if (mcxServicePolicyResult.Errors
                                .Count > 0)
                        {
                            mcxServicePolicyResultStatus =
                                false;
                        }
                    }
                }

                var uesrpersearchResult =
                    client.Put(
                            Constants
                                .UserPerDirSearchSettingUri,
                            userPolicySettingsDto,
                            HttpStatusCode.OK)
                        .Content.ReadAsAsync<StatusDto>()
                        .Result;

                var uesrpersearchResultStatus = true;
                if (uesrpersearchResult != null)
                {
                    if (!uesrpersearchResult.IsSuccess)
                    {
                        if (uesrpersearchResult.Errors
                                .Count > 0)
                        {
                            uesrpersearchResultStatus =
                                false;
                        }
                    }
                }

                // The database write happens after all six remote calls, whatever their results,
                // so a remote failure never blocks the local update.
                var insertDbStatus = false;
                // The using block disposes the scope's unit of work when it ends. The access log
                // below does not use it.
                using (var dbunitOfWork = scope.UnitOfWork)
                {
                    var dbrepository =
                        dbunitOfWork
                            .Repository<SkypeUser>();
                    var skypeUserDbObj =
                        dbrepository
                            .Get(it => it.Id == serviceId)
                            .FirstOrDefault();

                    skypeUserDbObj.ExPolicyBypassId =
                        excPolicyBypassId;
                    skypeUserDbObj.ExPolicyEffectPolicy =
                        excPolicyEffectPolicy;
                    skypeUserDbObj.ExPolicyEnabled =
                        excPolicyEnabled;
                    skypeUserDbObj.ExPolicyGpoName =
                        excPolicyGpoName;
                    skypeUserDbObj.ExPolicyType =
                        excPolicyType;
                    skypeUserDbObj.LyncUserPerDialPlanSetting =
                        lyncUserPerDialPlanSetting;
                    skypeUserDbObj.CsCpsPolicyUserType =
                        cpsPolicyUserType;
                    skypeUserDbObj
                            .CsCpsPolicyConfigurationScope =
                        cpsPolicyConfigurationScope;
                    // UserAccountType is rewritten to the online value. The MCX default flag
                    // becomes 1 or 0: true gives 1, and false gives 0, as does null if the
                    // property is nullable.
                    skypeUserDbObj.UserAccountType =
                        Models.Skype.SkypeUserDto
                            .SkypeUserTypeOnline;
                    skypeUserDbObj.IpPhonePolicy =
                        ipPhonePolicy;
                    skypeUserDbObj.MCXSMSPolicyDefault =
                        mcxSmsPolicyDefault == true ? 1 : 0;
                    skypeUserDbObj.MCXSMSPolicyId =
                        mcxSmsPolicyId;
                    skypeUserDbObj.CoexMode = coexMode;

                    skypeUserDbObj.ApiTransactionId  = RequestContext.TransactionId;
                    skypeUserDbObj.ApiRequestedBy  = RequestContext.RequestedBy;
                    skypeUserDbObj.ApiRequestedByUserId  = RequestContext.RequestedByUserId;
                    skypeUserDbObj.ApiRequestedByClientId = RequestContext.RequestedByClientId;
                    skypeUserDbObj.ClientIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                    skypeUserDbObj.ClientLocation = GetClientNameFromIP();
                    skypeUserDbObj.UpdatedDate = DateTime.Now;
                    var updatedSkypeUser =
                        dbrepository.Update(skypeUserDbObj);

                    // Update's result must be positive for the database step to count as done;
                    // this flag gates the combined result below.
                    insertDbStatus = updatedSkypeUser > 0;
                }

                //SaveAccessLogs
                var accessLogger = new AccessLogTransaction();
                var accessLog = new AccessLogAddDto
                {
                    PerformedAction = NotificationConstants.ActionUserPolicyChanged,
                    PerformedBy = AdminContext.CurrentAdmin.UserId.ToString(),
                    PerformedByIp = CoreHelper.GetClientIpAddress(),
                    PerformedOn = NotificationConstants.TenantUsers,
                    Timestamp = DateTime.Now,
                    TimeZone = "UTC"
                };
                accessLogger.SaveAccessLog(accessLog);

                // IsSuccess is true only when the row update succeeded and all six remote statuses
                // are true. Example: the row is updated but the profile properties call fails with
                // errors, so IsSuccess is false. A failed row update gives false whatever the
                // remote results.
                var status = new StatusDto
                {
                    IsSuccess = insertDbStatus ==
                             true
                        ? companyPolicyResponseStatus &&
                          ipphonePolicyResultStatus &&
                          profilePropResponseStatus &&
                          excEnableResultStatus &&
                          mcxServicePolicyResultStatus &&
                          uesrpersearchResultStatus
                        : false,
                    Errors = new List<ErrorDetails>()
                };
                return status;
            }
        }

        /// <summary>
        /// When DisplayName and SipDomain are both non-null, overwrites the DTO's UserPrincipalName
        /// with DisplayName, "@" and SipDomain. This is the same form AddSkypeUser uses for P2P
        /// users. The method returns true in both cases.
        /// </summary>
        private bool AssertUserPrincipalName(
            SkypeUserDto skypeUserDto)
        {
            if (skypeUserDto.DisplayName != null &&
                skypeUserDto.SipDomain != null)
            {
                skypeUserDto.UserPrincipalName =
                    skypeUserDto.DisplayName + "@" +
                    skypeUserDto.SipDomain;
                return true;
            }

            return true;
        }
}
}
