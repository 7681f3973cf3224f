/*
 * Reads and updates an organization's Skype Online settings and its allowed and blocked federated
 * domains, keeping the local database in step with the remote Skype endpoint. Each public method
 * opens its own UnitOfWorkScope. Each update first calls the matching Endpoints method, then
 * writes through a repository and saves, so a remote call that throws leaves nothing saved.
 * Entities and DTOs are converted through the Mapper property, which by default is one shared
 * AutoMapper instance built from the Office365Skype profile. Only HCException is caught: it is
 * logged with the organization id and turned into an empty DTO or a Failure status, while any
 * other exception reaches the caller.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    #region References

    using System;
    using System.Linq;
    using AutoMapper;
    using DAL.Core;
    using DAL.Models;
    using Common.Constants;
    using Helpers.Exceptions;
    using Models.Shared;
    using Models.Office365Skype;
    using Interfaces;
    using Provisioning.Endpoints;
    using Resources;

    #endregion

    /// <summary>
    /// Contains All Transactions Related with Organization Office Services.
    /// </summary>
    public class Office365SkypeOrganizationTransaction : TransactionBase, IOffice365SkypeOrganizationTransaction
    {
        #region Properties

        /// <summary>
        /// Backing field of License; nothing in this class creates one, so License returns null
        /// until a caller assigns it.
        /// </summary>
        private ILicenseTransaction _licenseTransaction;

        /// <summary>
        /// Gets or sets the license transaction.
        /// </summary>
        /// <value>
        /// The license transaction.
        /// </value>
        public ILicenseTransaction License
        {
            get
            {
                return _licenseTransaction;
            }
            set
            {
                _licenseTransaction = value;
            }
        }

        /// <summary>
        /// Backing field of Endpoints; it stays null until Endpoints is first read or set, so a
        /// caller can put its own IEndpointsTransaction in place before any method runs.
        /// </summary>
        private IEndpointsTransaction _endpointsTransaction;

        /// <summary>
        /// Gets or sets the endpoints transaction.
        /// </summary>
        /// <value>
        /// The endpoints transaction.
        /// </value>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                // Creates an EndpointsTransaction on the first read and keeps it, so every later
                // remote call made by this instance goes through that same object.
                return _endpointsTransaction ?? (_endpointsTransaction = new EndpointsTransaction());
            }
            set
            {
                _endpointsTransaction = value;
            }
        }

        /// <summary>
        /// The mapper of the Skype Online settings (Office365SkypeProfile).
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.Office365SkypeProfile>()).CreateMapper();

        #endregion

        #region Skype Configurations

        /// <summary>
        /// Gets the office365 skype organization details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns Failure or Success.</returns>
        public Office365SkypeOrganizationDetailsDto GetOffice365SkypeOrganizationDetails(int organizationId)
        {
            // Filled and returned only on the success path; the catch returns a separate new DTO
            // instead.
            Office365SkypeOrganizationDetailsDto office365SkypeDto = new Office365SkypeOrganizationDetailsDto();

            try
            {
                // One scope serves all five reads, and returning from inside the using still
                // disposes it.
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Get Organzation Skype details.

                    var skypeDetail = scope.OrganizationSkypeDetailRepository
                        .GetMany(uig => uig.OrgId == organizationId)
                        .FirstOrDefault();

                    // FirstOrDefault yields null when the organization has no row, and that null
                    // goes straight to the mapper. Unlike the single-setting getters below, this
                    // method puts no default entity in its place.
                    var skypeDetailDto = Mapper.Map<OrganizationSkypeDetail, SkypeDetailsDto>(skypeDetail);

                    //// Get Organzation Skype Online Policy details.

                    var skypeOnlinePolicyDetail = scope.OrganizationSkypeOnlinePolicyDetailRepository
                        .GetMany(uig => uig.OrgId == organizationId)
                        .FirstOrDefault();

                    // This policy row holds the FederationMode that the federated-domain list
                    // methods report and UpdateFederationSettings writes.
                    var skypeOnlinePolicyDetailDto = Mapper.Map<OrganizationSkypeOnlinePolicyDetail, SkypeOnlinePolicyDetailsDto>(skypeOnlinePolicyDetail);

                    //// Get Organzation Skype Privacy Configuration.

                    var skypeOnlinePrivacyConfigDetails = scope.SkypeOnlinePrivacySettingsRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault();

                    // Same row, found by OrgId alone, that
                    // GetOffice365SkypeOrganizationPrivacyConfiguration reads and
                    // UpdateOrganizationPrivacyConfiguration writes.
                    var skypeOnlinePrivacyConfigDetailsDto = Mapper.Map<SkypeOnlinePrivacySettings, SkypeOnlinePrivacyConfigDto>(skypeOnlinePrivacyConfigDetails);

                    //// Get Organzation Skype Meeting Configuration.

                    var skypeOnlineMeetingConfigDetails = scope.SkypeOnlineMeetingSettingRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault();

                    // Same row that the meeting getter and UpdateOrganizationMeetingConfiguration
                    // use, also looked up by OrgId alone.
                    var skypeOnlineMeetingConfigDetailsDto = Mapper.Map<SkypeOnlineMeetingSetting, SkypeOnlineMeetingConfigDto>(skypeOnlineMeetingConfigDetails);

                    //// Get Organzation Skype Push Notification Configuration.

                    var skypeOnlinePushNotificationConfigDetails = scope.SkypeOnlineNotificationSettingRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault();

                    // Same row that the push notification getter and
                    // UpdateOrganizationPushNotificationConfiguration use.
                    var skypeOnlinePushNotificationConfigDetailsDto = Mapper.Map<SkypeOnlineNotificationSetting, SkypeOnlinePushNotificationConfigDto>(skypeOnlinePushNotificationConfigDetails);

                    //// Fill Common Data.
                    
                    office365SkypeDto.OrganizationSkypeDetailsDto = skypeDetailDto;
                    office365SkypeDto.OrganizationSkypeOnlinePolicyDetailsDto = skypeOnlinePolicyDetailDto;
                    office365SkypeDto.SkypeOnlinePrivacyConfigDto = skypeOnlinePrivacyConfigDetailsDto;
                    office365SkypeDto.SkypeOnlineMeetingConfigDto = skypeOnlineMeetingConfigDetailsDto;
                    office365SkypeDto.SkypeOnlinePushNotificationConfigDto = skypeOnlinePushNotificationConfigDetailsDto;

                    // The scope is disposed as this return leaves the using, so everything the
                    // caller needs has already been mapped into plain DTOs.
                    return office365SkypeDto;
                }
            }
            catch (HCException hcexception)
            {
                // Logs under the database log type with the organization id as context, then
                // returns a new empty DTO rather than office365SkypeDto.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return new Office365SkypeOrganizationDetailsDto();
            }
        }

        /// <summary>
        /// Updates the privacy configuration.
        /// </summary>
        /// <param name="privacyConfigDto">The privacy configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationPrivacyConfiguration(SkypeOnlinePrivacyConfigDto privacyConfigDto)
        {
            try
            {
                // Declared outside the scope so the status can be built after the scope is
                // disposed. It is filled from the organization row only after the remote call has
                // returned.
                var orgCode = string.Empty;

                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // At most one privacy settings row per organization is expected; only the
                    // first match is read and updated.
                    // With no existing row (none is made when the organization is added), the first
                    // save adds it.
                    var existingSettings = scope.SkypeOnlinePrivacySettingsRepository
                        .GetMany(x => x.OrgId == privacyConfigDto.OrganizationId)
                        .FirstOrDefault() ?? new SkypeOnlinePrivacySettings { OrgId = privacyConfigDto.OrganizationId };

                    if (existingSettings != null)
                    {
                        //// Call Of Skype Endpoint Method. 
                        Endpoints.SkypeOnlinePrivacyConfiguration(privacyConfigDto);

                        // Read after the remote call, so an endpoint failure returns Failure
                        // before the organization row is touched; its code goes back to the caller
                        // as UniqueId.
                        OrganizationDetail organization = scope.OrganizationDetailRepository.Get(privacyConfigDto.OrganizationId);
                        orgCode = organization.OrgCode;

                        // Every field is copied from the DTO as given, with no check against the
                        // stored value. A field left at its default in the DTO therefore
                        // overwrites the stored value with that default, just as the same DTO was
                        // already sent to the endpoint.
                        existingSettings.GuestMessagingEnabled = privacyConfigDto.GuestMessagingEnabled;
                        existingSettings.ExternalMessagingEnabled = privacyConfigDto.ExternalMessagingEnabled;
                        existingSettings.PublicMessagingEnabled = privacyConfigDto.PublicMessagingEnabled;
                        existingSettings.FileTransferEnabled = privacyConfigDto.FileTransferEnabled;
                        existingSettings.ExternalFileTransferEnabled = privacyConfigDto.ExternalFileTransferEnabled;
                        existingSettings.MarkReadReceiptEnabled = privacyConfigDto.MarkReadReceiptEnabled;
                        // the presence privacy settings the tenant was given are kept too
                        existingSettings.EnablePrivacyMode = privacyConfigDto.EnablePrivacyMode;
                        existingSettings.AutoInitiateContacts = privacyConfigDto.AutoInitiateContacts;
                        existingSettings.PublishLocationDataDefault = privacyConfigDto.PublishLocationDataDefault;
                        existingSettings.DisplayPublishedPhotoDefault = privacyConfigDto.DisplayPublishedPhotoDefault;
                        // Audit columns: the user comes from the DTO, and the time is taken in UTC
                        // after the remote call has returned.
                        existingSettings.ModifiedByUserId = privacyConfigDto.ModifiedByUserId;
                        existingSettings.ModifiedDate = DateTime.UtcNow;
                        // Nothing reaches the database until Save, and Save runs only after the
                        // remote call has applied the settings.
                        scope.SkypeOnlinePrivacySettingsRepository.AddOrUpdate(existingSettings);
                        scope.Save();
                    }
                }

                // Success is returned whenever no HCException was raised, and it carries the
                // organization code read above.
                var status = new StatusDto { Status = StatusCodes.Success, UniqueId = orgCode };
                return status;
            }
            catch (HCException hcexception)
            {
                // The failure status carries the exception's first message; the remote call may
                // already have completed if the throw came from the reads or the save.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, privacyConfigDto.OrganizationId.ToString());
                return new StatusDto { Status = StatusCodes.Failure, ResponseMessage = hcexception.FirstMessage };
            }
        }

        /// <summary>
        /// Updates the meeting configuration.
        /// </summary>
        /// <param name="meetingConfigDto">The meeting configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationMeetingConfiguration(SkypeOnlineMeetingConfigDto meetingConfigDto)
        {
            try
            {
                // Kept outside the scope for the status built after it; it stays empty if a throw
                // comes before the organization row is read.
                var orgCode = string.Empty;

                // Lookup, remote call, organization read and save all run inside this one scope.
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // At most one meeting settings row per organization is expected; only the
                    // first match is read and updated.
                    // With no existing row (none is made when the organization is added), the first
                    // save adds it.
                    var existingSettings = scope.SkypeOnlineMeetingSettingRepository
                        .GetMany(x => x.OrgId == meetingConfigDto.OrganizationId)
                        .FirstOrDefault() ?? new SkypeOnlineMeetingSetting { OrgId = meetingConfigDto.OrganizationId };

                    if (existingSettings != null)
                    {
                        //// Call Of Skype Endpoint Method.
                        Endpoints.SkypeOnlineMeetingConfiguration(meetingConfigDto);

                        // Read only after the endpoint accepted the meeting settings; the code
                        // becomes UniqueId of the returned status.
                        OrganizationDetail organization = scope.OrganizationDetailRepository.Get(meetingConfigDto.OrganizationId);
                        orgCode = organization.OrgCode;

                        // Fields are copied from the DTO unconditionally, so the stored row ends
                        // up matching what was just sent to the endpoint.
                        existingSettings.AnonymousUserAutomaticAdmissionEnabled = meetingConfigDto.AnonymousUserAutomaticAdmissionEnabled;
                        existingSettings.DialInEnabled = meetingConfigDto.DialInEnabled;
                        existingSettings.AnonymousUsersCanStartMeeting = meetingConfigDto.AnonymousUsersCanStartMeeting;
                        existingSettings.AllowExternalUsersToJoinMeeting = meetingConfigDto.AllowExternalUsersToJoinMeeting;
                        existingSettings.AutomaticallyAdmitParticipants = meetingConfigDto.AutomaticallyAdmitParticipants;
                        existingSettings.AutomaticallyAdmittedPeople = meetingConfigDto.AutomaticallyAdmittedPeople;
                        // The DTO's MeetingInvitationsText is stored in the column named
                        // MeetingInvitationsPartialInformationForAnonymous, so the two names
                        // differ across this assignment.
                        existingSettings.MeetingInvitationsPartialInformationForAnonymous = meetingConfigDto.MeetingInvitationsText;
                        // the meeting settings the tenant was given are kept too
                        existingSettings.AdmitAnonymousUsersByDefault = meetingConfigDto.AdmitAnonymousUsersByDefault;
                        // PstnCallersBypassLobby, the footer text and the help link are copied as
                        // given, including empty or null values.
                        existingSettings.PstnCallersBypassLobby = meetingConfigDto.PstnCallersBypassLobby;
                        existingSettings.CustomFooterText = meetingConfigDto.CustomFooterText;
                        existingSettings.HelpUrl = meetingConfigDto.HelpUrl;
                        // Audit columns are set the same way for a found row and for a newly
                        // created one.
                        existingSettings.ModifiedByUserId = meetingConfigDto.ModifiedByUserId;
                        existingSettings.ModifiedDate = DateTime.UtcNow;
                        // Committed only by the Save that follows, after the remote update has
                        // already run.
                        scope.SkypeOnlineMeetingSettingRepository.AddOrUpdate(existingSettings);
                        scope.Save();
                    }
                }

                // Built after the scope is disposed; UniqueId holds the organization code.
                StatusDto status = new StatusDto { Status = StatusCodes.Success, UniqueId = orgCode };
                return status;
            }
             catch (HCException hcexception)
            {
                // Logs with the organization id and returns Failure with the exception's first
                // message.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, meetingConfigDto.OrganizationId.ToString());
                return new StatusDto { Status = StatusCodes.Failure, ResponseMessage = hcexception.FirstMessage };
            }
        }

        /// <summary>
        /// Updates the push notification configuration.
        /// </summary>
        /// <param name="notifyConfigDto">The notify configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationPushNotificationConfiguration(SkypeOnlinePushNotificationConfigDto notifyConfigDto)
        {
            try
            {
                // Stays empty unless the organization row has been read, which happens only after
                // the remote update returns.
                var orgCode = string.Empty;

                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // At most one notification settings row per organization is expected; only the
                    // first match is read and updated.
                    // With no existing row (none is made when the organization is added), the first
                    // save adds it.
                    var existingSettings = scope.SkypeOnlineNotificationSettingRepository
                        .GetMany(x => x.OrgId == notifyConfigDto.OrganizationId)
                        .FirstOrDefault() ?? new SkypeOnlineNotificationSetting { OrgId = notifyConfigDto.OrganizationId };

                    if (existingSettings != null)
                    {
                        //// Call Of Skype Endpoint Method.
                        Endpoints.SkypeOnlinePushNotificationUpdate(notifyConfigDto);

                        // Read after the endpoint call, so a remote failure leaves this row unread
                        // and UniqueId empty.
                        OrganizationDetail organization = scope.OrganizationDetailRepository.Get(notifyConfigDto.OrganizationId);
                        orgCode = organization.OrgCode;

                        // Each missed-message, missed-meeting and missed-call flag is stored
                        // together with its text, all copied as given from the DTO.
                        existingSettings.CallInvitationsEnabled = notifyConfigDto.CallInvitationsEnabled;
                        existingSettings.MissedMessageEmailsEnabled = notifyConfigDto.MissedMessageEmailsEnabled;
                        existingSettings.MissedMessageEmailsText = notifyConfigDto.MissedMessageEmailsText;
                        existingSettings.MissedMeetingEmailsEnabled = notifyConfigDto.MissedMeetingEmailsEnabled;
                        existingSettings.MissedMeetingEmailsText = notifyConfigDto.MissedMeetingEmailsText;
                        existingSettings.MissedCallEmailsEnabled = notifyConfigDto.MissedCallEmailsEnabled;
                        existingSettings.MissedCallEmailsText = notifyConfigDto.MissedCallEmailsText;
                        // the push notification services the tenant was given are kept too
                        existingSettings.EnableApplePushNotificationService = notifyConfigDto.EnableApplePushNotificationService;
                        // Both push notification service flags are stored exactly as they were
                        // sent to the endpoint.
                        existingSettings.EnableMicrosoftPushNotificationService = notifyConfigDto.EnableMicrosoftPushNotificationService;
                        // Audit columns record the modifying user from the DTO and the current UTC
                        // time.
                        existingSettings.ModifiedByUserId = notifyConfigDto.ModifiedByUserId;
                        existingSettings.ModifiedDate = DateTime.UtcNow;
                        // The change is committed by the Save that follows, after the remote call.
                        scope.SkypeOnlineNotificationSettingRepository.AddOrUpdate(existingSettings);
                        scope.Save();
                    }
                }

                // Returned for any run that raised no HCException, carrying the organization code.
                var status = new StatusDto { Status = StatusCodes.Success, UniqueId = orgCode };
                return status;
            }
             catch (HCException hcexception)
            {
                // Logs with the organization id; the failure status carries the exception's first
                // message.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, notifyConfigDto.OrganizationId.ToString());
                return new StatusDto { Status = StatusCodes.Failure, ResponseMessage = hcexception.FirstMessage };
            }
        }

        /// <summary>
        /// Gets the office365 skype organization privacy configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlinePrivacyConfigDto GetOffice365SkypeOrganizationPrivacyConfiguration(int organizationId)
        {
            // Returned only when an HCException is caught; the success path returns the DTO mapped
            // from the stored or default row.
            SkypeOnlinePrivacyConfigDto skypeOnlinePrivacyConfigDto = new SkypeOnlinePrivacyConfigDto();

            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Get Organzation Skype Privacy Configuration.

                    // An organization whose settings were never saved answers the defaults.
                    var skypeOnlinePrivacyConfigDetails = scope.SkypeOnlinePrivacySettingsRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault() ?? new SkypeOnlinePrivacySettings { OrgId = organizationId };

                    // Because the fallback is never null, the mapper always receives an entity.
                    // This method therefore returns a populated DTO even for an organization with
                    // no row, unlike GetOffice365SkypeOrganizationDetails, which can pass null.
                    var skypeOnlinePrivacyConfigDetailsDto = Mapper.Map<SkypeOnlinePrivacySettings, SkypeOnlinePrivacyConfigDto>(skypeOnlinePrivacyConfigDetails);

                    return skypeOnlinePrivacyConfigDetailsDto;
                }
            }
            catch (HCException hcexception)
            {
                // Logs with the organization id and returns the DTO created before the try.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return skypeOnlinePrivacyConfigDto;
            }
        }

        /// <summary>
        /// Gets the office365 skype organization meeting configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlineMeetingConfigDto GetOffice365SkypeOrganizationMeetingConfiguration(int organizationId)
        {
            // Returned only from the catch; success returns a freshly mapped DTO instead.
            SkypeOnlineMeetingConfigDto skypeOnlineMeetingConfigDto = new SkypeOnlineMeetingConfigDto();

            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Get Organzation Skype Meeting Configuration.

                    // An organization whose settings were never saved answers the defaults.
                    var skypeOnlineMeetingConfigDetails = scope.SkypeOnlineMeetingSettingRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault() ?? new SkypeOnlineMeetingSetting { OrgId = organizationId };

                    // Mapping either the stored row or the default entity, so the caller always
                    // gets a meeting DTO on success.
                    var skypeOnlineMeetingConfigDetailsDto = Mapper.Map<SkypeOnlineMeetingSetting, SkypeOnlineMeetingConfigDto>(skypeOnlineMeetingConfigDetails);

                    return skypeOnlineMeetingConfigDetailsDto;
                }
            }
           
            catch (HCException hcexception)
            {
                // Logs with the organization id and returns the empty DTO created before the try.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return skypeOnlineMeetingConfigDto;
            }
        }

        /// <summary>
        /// Gets the office365 skype organization push notificatio configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlinePushNotificationConfigDto GetOffice365SkypeOrganizationPushNotificatioConfiguration(int organizationId)
        {
            // Returned only from the catch below.
            SkypeOnlinePushNotificationConfigDto skypeOnlinePushNotificationConfigDto = new SkypeOnlinePushNotificationConfigDto();

            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Get Organzation Skype Push Notification Configuration.

                    // An organization whose settings were never saved answers the defaults.
                    var skypeOnlinePushNotificationConfigDetails = scope.SkypeOnlineNotificationSettingRepository
                        .GetMany(skyS => skyS.OrgId == organizationId)
                        .FirstOrDefault() ?? new SkypeOnlineNotificationSetting { OrgId = organizationId };

                    // The default entity carries only OrgId, so an organization without a row gets
                    // the entity's default values for every notification field.
                    var skypeOnlinePushNotificationConfigDetailsDto = Mapper.Map<SkypeOnlineNotificationSetting, SkypeOnlinePushNotificationConfigDto>(skypeOnlinePushNotificationConfigDetails);

                    return skypeOnlinePushNotificationConfigDetailsDto;
                }
            }
            catch (HCException hcexception)
            {
                // Logs with the organization id and returns the empty DTO created before the try.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return skypeOnlinePushNotificationConfigDto;
            }
        }

        #endregion

        #region Federation Methods

        /// <summary>
        /// Adds the allowed federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            // Starts with default values. It is returned as is when the domain is already allowed,
            // so in that case no Status is set and nothing is sent or saved.
            StatusDto status = new StatusDto();

            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // Stays empty on the Error and already-allowed paths, which leave UniqueId
                    // unset.
                    var orgCode = string.Empty;

                    // Matches on both the exact domain string and the organization, so the same
                    // domain can be allowed for several organizations. A match means the insert
                    // below is skipped.
                    var federatedDomainSetting = scope.SkypeOnlineAllowedDomainsRepository
                        .GetMany(fc => fc.Domain == federatedDomainDto.FederatedDomainName && fc.OrgId == federatedDomainDto.OrganizationId)
                        .FirstOrDefault();

                    // A domain is refused while it sits in the same organization's blocked list.
                    // AddBlockedFederatedDomain applies the opposite check, so a domain added only
                    // through these two methods is in at most one of the two lists for an
                    // organization.
                    var blockedDomaindetails = scope.SkypeOnlineBlockedDomainRepository.GetMany(fcd => fcd.OrgId == federatedDomainDto.OrganizationId && fcd.Domain == federatedDomainDto.FederatedDomainName);

                    // Any() runs the query, and a match returns Error before the endpoint is
                    // called. For example, a domain blocked for organization 7 and sent here for
                    // organization 7 gives Error, while the same domain sent for organization 8
                    // goes on.
                    if (blockedDomaindetails.Any())
                    {
                        status.Status = StatusCodes.Error;
                        return status;
                    }
                    else
                    {
                        if (federatedDomainSetting == null)
                        {
                            //// Call Of Skype Endpoint Method.
                            Endpoints.AddAllowedFederatedDomain(federatedDomainDto);

                            // Read only after the remote call returned, to give the caller the
                            // organization code.
                            OrganizationDetail organization = scope.OrganizationDetailRepository.Get(federatedDomainDto.OrganizationId);
                            orgCode = organization.OrgCode;

                            // The new row is built from the DTO by the mapper; only the audit
                            // fields are set by hand.
                            var skypeOnlineAllowedDomain = Mapper.Map<SkypeOnlineFederatedDomainDto, SkypeOnlineAllowedDomain>(federatedDomainDto);
                            // A new row records its creator as its modifier as well.
                            skypeOnlineAllowedDomain.ModifiedByUserId = federatedDomainDto.CreatedByUserId;
                            skypeOnlineAllowedDomain.ModifiedDate = DateTime.UtcNow;
                            // Insert rather than AddOrUpdate, because the lookup above has already
                            // found no row for this organization and domain.
                            scope.SkypeOnlineAllowedDomainsRepository.Insert(skypeOnlineAllowedDomain);
                            scope.Save();

                            status.UniqueId = orgCode;
                            status.Status = StatusCodes.Success;
                        }
                    }
                }
            }
           
            catch (HCException hcexception)
            {
                // The status returned is the one built above, now with Status set to Failure and
                // no ResponseMessage, unlike the update and remove methods.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, federatedDomainDto.OrganizationId.ToString());
                status.Status = StatusCodes.Failure;
            }

            // Reached after success, after the already-allowed path and after a caught failure;
            // the Error path has already returned from inside the scope.
            return status;
        }

        /// <summary>
        /// Adds the blocked federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            // Starts with default values; it comes back without a Status when the domain is
            // already blocked for the organization.
            StatusDto status = new StatusDto();
            
            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // Filled only when a new blocked row is inserted.
                    var orgCode = string.Empty;

                    // Exact match on domain and organization in the blocked list; a found row
                    // skips the remote call and the insert.
                    var federatedDomainSetting = scope.SkypeOnlineBlockedDomainRepository
                        .GetMany(fc => fc.Domain == federatedDomainDto.FederatedDomainName && fc.OrgId == federatedDomainDto.OrganizationId)
                        .FirstOrDefault();

                    // Here blockedDomaindetails holds rows from the allowed list, so a domain
                    // already allowed for this organization cannot be blocked until it is removed
                    // from that list.
                    var blockedDomaindetails = scope.SkypeOnlineAllowedDomainsRepository.GetMany(fcd => fcd.OrgId == federatedDomainDto.OrganizationId && fcd.Domain == federatedDomainDto.FederatedDomainName);

                    // A match returns Error from inside the scope, before the endpoint is called
                    // and before anything is saved.
                    if (blockedDomaindetails.Any())
                    {
                        status.Status = StatusCodes.Error;
                        return status;
                    }
                    else
                    {
                        if (federatedDomainSetting == null)
                        {
                            //// Call Of Skype Endpoint Method.
                            Endpoints.AddBlockedFederatedDomain(federatedDomainDto);

                            OrganizationDetail organization = scope.OrganizationDetailRepository.Get(federatedDomainDto.OrganizationId);
                            orgCode = organization.OrgCode;

                            // Mapped from the same DTO type the allowed-domain add uses, but into
                            // a blocked-domain entity.
                            var skypeOnlineBlockedDomain = Mapper.Map<SkypeOnlineFederatedDomainDto, SkypeOnlineBlockedDomain>(federatedDomainDto);
                            skypeOnlineBlockedDomain.ModifiedByUserId = federatedDomainDto.CreatedByUserId;
                            skypeOnlineBlockedDomain.ModifiedDate = DateTime.UtcNow;
                            // Insert is enough because the lookup above ruled out an existing
                            // blocked row for this domain and organization.
                            scope.SkypeOnlineBlockedDomainRepository.Insert(skypeOnlineBlockedDomain);
                            scope.Save();

                            status.UniqueId = orgCode;
                            status.Status = StatusCodes.Success;
                        }
                    }
                }
            }
            catch (HCException hcexception)
            {
                // Logs with the organization id and sets Failure; no ResponseMessage is set on
                // this path.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, federatedDomainDto.OrganizationId.ToString());
                status.Status = StatusCodes.Failure;
            }

            // Shared return for success, the already-blocked path and a caught failure.
            return status;
        }

        /// <summary>
        /// Gets the allowed federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns success or failure.</returns>
        public SkypeOnlineFederatedDomainListDto GetAllowedFederatedDomains(int organizationId)
        {
            // Returned only on success; the catch returns another new list DTO without OrgId set.
            SkypeOnlineFederatedDomainListDto  skypeOnlineFederatedDomainList = new SkypeOnlineFederatedDomainListDto();
          
            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // FederationMode is taken from the organization's first policy row; with no
                    // row, FirstOrDefault gives the default value of its type.
                    var skypeFederationMode = scope.OrganizationSkypeOnlinePolicyDetailRepository.GetMany(u => u.OrgId == organizationId)
                                                                                                 .Select(u => u.FederationMode)
                                                                                                 .FirstOrDefault();
                    skypeOnlineFederatedDomainList.OrgId = organizationId;
                    skypeOnlineFederatedDomainList.FederationMode = skypeFederationMode;

                    // Counts only the organization's users not marked as trash, and the count
                    // covers the whole organization rather than one domain.
                    var skypeUsers = scope.SkypeOnlineUserRepository.GetMany(u => u.OrgId == organizationId && !u.Trash);

                    // Each allowed domain becomes one detail entry, and every entry gets the same
                    // UserCount. For example, three allowed domains and 40 active users give three
                    // entries, each showing 40.
                    var allowedFederatedDomainlist = scope.SkypeOnlineAllowedDomainsRepository
                        .GetMany(pd => pd.OrgId == organizationId)
                        .Select(pd => new SkypeOnlineFederatedDomainDetailsDto
                        {
                            Domain = pd.Domain,
                            CreatedByUserId = pd.CreatedByUserId,
                            ModifiedByUserId = pd.ModifiedByUserId,
                            UserCount = skypeUsers != null ? skypeUsers.Count() : 0
                        })
                        .ToList();

                    // The list is materialized by ToList above, so it stays readable after the
                    // scope is disposed.
                    skypeOnlineFederatedDomainList.FederatedDomainDetails = allowedFederatedDomainlist;

                    return skypeOnlineFederatedDomainList;
                }
            }
             catch (HCException hcexception)
            {
                // Logs and returns an empty list DTO whose OrgId and FederationMode are not set.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return new SkypeOnlineFederatedDomainListDto();
            }
        }

        /// <summary>
        /// Gets the blocked federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns success or failure.</returns>
        public SkypeOnlineFederatedDomainListDto GetBlockedFederatedDomains(int organizationId)
        {
            // Returned only when no HCException is raised.
            SkypeOnlineFederatedDomainListDto skypeOnlineFederatedDomainList = new SkypeOnlineFederatedDomainListDto();
           
            try
            {
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    // Reports the same federation mode that GetAllowedFederatedDomains returns,
                    // taken from the first policy row.
                    var skypeFederationMode = scope.OrganizationSkypeOnlinePolicyDetailRepository.GetMany(u => u.OrgId == organizationId)
                                                                                                 .Select(u => u.FederationMode)
                                                                                                 .FirstOrDefault();
                    skypeOnlineFederatedDomainList.OrgId = organizationId;
                    skypeOnlineFederatedDomainList.FederationMode = skypeFederationMode;

                    // Active users of the organization; their total is shown on every
                    // blocked-domain entry alike.
                    var skypeUsers = scope.SkypeOnlineUserRepository.GetMany(u => u.OrgId == organizationId && !u.Trash);

                    // Same projection as the allowed list but over the blocked-domain rows; the
                    // list is empty when the organization has none.
                    var blockedFederatedDomainlist = scope.SkypeOnlineBlockedDomainRepository
                        .GetMany(pd => pd.OrgId == organizationId)
                        .Select(pd => new SkypeOnlineFederatedDomainDetailsDto
                        {
                            Domain = pd.Domain,
                            CreatedByUserId = pd.CreatedByUserId,
                            ModifiedByUserId = pd.ModifiedByUserId,
                            UserCount = skypeUsers != null ? skypeUsers.Count() : 0
                        })
                        .ToList();

                    skypeOnlineFederatedDomainList.FederatedDomainDetails = blockedFederatedDomainlist;

                    return skypeOnlineFederatedDomainList;
                }
            }
             catch (HCException hcexception)
            {
                // Logs with the organization id and returns a new empty list DTO.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, organizationId.ToString());
                return new SkypeOnlineFederatedDomainListDto();
            }
        }

        /// <summary>
        /// Removes the allowed federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Returns success or failure.</returns>
        public StatusDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            // Status stays at its defaults until Success is set as the last step in the scope.
            StatusDto status = new StatusDto();

            try
            {
                // The remote removal is made before the local row is looked up, so the endpoint is
                // asked to remove the domain even when this database holds no row for it.
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Call Of Skype Endpoint Method.
                    Endpoints.RemoveAllowedFederatedDomain(federatedDomainDto);

                    // Matches organization and exact domain; the placeholder keeps the next lines
                    // from reading Id off a null reference.
                    var removeAllowedDomain = scope.SkypeOnlineAllowedDomainsRepository
                        .GetMany(u => u.OrgId == federatedDomainDto.OrganizationId && u.Domain == federatedDomainDto.FederatedDomainName)
                        .FirstOrDefault() ?? new SkypeOnlineAllowedDomain { OrgId = federatedDomainDto.OrganizationId };

                    // The row is deleted through a new object holding only the Id, so only the key
                    // of the found row is used for the delete; with no row kept, the Id is 0 and
                    // nothing is deleted.
                    SkypeOnlineAllowedDomain skypeonline = new SkypeOnlineAllowedDomain();
                    skypeonline.Id = removeAllowedDomain.Id;
                    scope.SkypeOnlineAllowedDomainsRepository.Delete(skypeonline);
                    // Save commits the delete; the organization code is read only after it.
                    scope.Save();
                    // UniqueId comes from the row's OrganizationDetail navigation, not from a
                    // lookup by id as in the add methods.
                    status.UniqueId = removeAllowedDomain.OrganizationDetail.OrgCode;
                    status.Status = StatusCodes.Success;
                }
            }
            catch (HCException hcexception)
            {
                // Logged with the organization id whichever step threw: the remote call, the
                // lookup, the delete or the save.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, federatedDomainDto.OrganizationId.ToString());
                //// If already removed, then ignore the failure.
                if (status.Status != StatusCodes.Success)
                {
                    // Failure carries the exception's first message, unlike the add methods.
                    status.Status = StatusCodes.Failure;
                    status.ResponseMessage = hcexception.FirstMessage;
                }
            }

            // The same status object is returned on both paths.
            return status;
        }

        /// <summary>
        /// Removes the blocked federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            // Remains at its defaults until the last step in the scope marks it Success.
            StatusDto status = new StatusDto();

            try
            {
                // The remote removal runs first inside the scope, before any local lookup.
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Call Of Skype Endpoint Method.
                    Endpoints.RemoveBlockedFederatedDomain(federatedDomainDto);

                    // Exact match on organization and domain in the blocked list; a placeholder
                    // stands in when no row is found.
                    var blockedDomain = scope.SkypeOnlineBlockedDomainRepository
                        .GetMany(u => u.OrgId == federatedDomainDto.OrganizationId && u.Domain == federatedDomainDto.FederatedDomainName)
                        .FirstOrDefault() ?? new SkypeOnlineBlockedDomain { OrgId = federatedDomainDto.OrganizationId };

                    // The row is deleted through a new object holding only the Id of the found
                    // row; with no row kept, the Id is 0 and nothing is deleted.
                    SkypeOnlineBlockedDomain skypeBlocked = new SkypeOnlineBlockedDomain();
                    skypeBlocked.Id = blockedDomain.Id;
                    scope.SkypeOnlineBlockedDomainRepository.Delete(skypeBlocked);
                    scope.Save();
                    // The organization code is read through the found row's OrganizationDetail
                    // navigation, after the delete is saved.
                    status.UniqueId = blockedDomain.OrganizationDetail.OrgCode;
                    status.Status = StatusCodes.Success;
                }
            }
            catch (HCException hcexception)
            {
                // Logs with the organization id, whether the remote call, the lookup, the delete
                // or the save threw.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, federatedDomainDto.OrganizationId.ToString());
                //// If already removed, then ignore the failure.
                if (status.Status != StatusCodes.Success)
                {
                    // Failure is reported with the exception's first message.
                    status.Status = StatusCodes.Failure;
                    status.ResponseMessage = hcexception.FirstMessage;
                }
            }

            // Returned for success and for a caught failure alike.
            return status;
        }

        /// <summary>
        /// Activate Or Deactivate Federation Settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>Retuns Success or Failure</returns>
        public StatusDto UpdateFederationSettings(SkypeOnlineFederationSettingsDto settings)
        {
            // Holds defaults until Success is set after the save, or Failure in the catch.
            StatusDto status = new StatusDto();
            
            try
            {
                // The remote activation runs first, so a failing endpoint call leaves the stored
                // policy row unchanged.
                using (UnitOfWorkScope scope = new UnitOfWorkScope())
                {
                    //// Call Of Skype Endpoint Method.
                    Endpoints.SkypeOnlineFederationSettingActivation(settings);

                    // The organization's first policy row holds the federation mode that the list
                    // methods report; with no row (none is made when the organization is added), the first save adds it.
                    var record = scope.OrganizationSkypeOnlinePolicyDetailRepository
                        .GetMany(u => u.OrgId == settings.OrganizationId)
                        .FirstOrDefault() ?? new OrganizationSkypeOnlinePolicyDetail { OrgId = settings.OrganizationId };

                    // Audit columns are set for a found row and for a newly created one alike.
                    record.ModifiedByUserId = settings.ModifiedByUserId;
                    record.ModifiedDate = DateTime.UtcNow;
                    // Only the mode, the two flags and the audit columns change; the allowed and blocked domain
                    // lists are left as they are.
                    record.FederationMode = settings.FederationMode;
                    // AllowFederatedUsers and AllowPublicUsers are copied as given, next to
                    // FederationMode.
                    record.AllowFederatedUsers = settings.AllowFederatedUsers;
                    record.AllowPublicUsers = settings.AllowPublicUsers;
                    // AddOrUpdate and Save run after the remote activation, so an HCException
                    // before Save leaves the previous mode in the database.
                    scope.OrganizationSkypeOnlinePolicyDetailRepository.AddOrUpdate(record);
                    scope.Save();
                    // The code comes through the record's OrganizationDetail navigation, read
                    // after Save.
                    status.UniqueId = record.OrganizationDetail.OrgCode;
                    status.Status = StatusCodes.Success;
                }
            }
             catch (HCException hcexception)
            {
                // Logged with the organization id; the failure status keeps the first message and
                // has no UniqueId.
                hcexception.TryLog(Constants.LogFileName, Constants.TypeDatabase, settings.OrganizationId.ToString());
                status.Status = StatusCodes.Failure;
                status.ResponseMessage = hcexception.FirstMessage;
            }
                   
            // Single return for success and a caught failure.
            return status;
        }

        #endregion
    }
}
