namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;

    using System.Collections.Generic;

    using System.Linq;


    using System.Web;

    using AutoMapper;

    using BRARENEX.Common.Constants;

    using BRARENEX.Common.Helpers;

    using BRARENEX.DAL.Core;

    using BRARENEX.DAL.Core.Base;

    using BRARENEX.DAL.Core.Interfaces;


    using BRARENEX.DAL.Entities;




    using BRARENEX.Workflow.Apis.Models.Exchange;

    using BRARENEX.Workflow.Apis.Models.ExchangeServer;



    using BRARENEX.Workflow.Apis.Models.ServerRoles;


    using BRARENEX.Workflow.Apis.Models.Shared;

    using BRARENEX.Workflow.Apis.Transactions.Interfaces;


    public partial class ExgMailboxTransaction : ExchangeBaseTransaction, IExgMailboxTransaction
    {
        #region Endpoints

        /// <summary>
        /// The private variable for Endpoints transaction
        /// </summary>
        private IEndpointsTransaction endpoints;

        /// <summary>
        /// Gets the instance of Endpoints transaction by lazy loading
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return this.endpoints ?? (this.endpoints = new EndpointsTransaction());
            }

            set
            {
                this.endpoints = value;
            }
        }

        #endregion

        #region License

        /// <summary>
        /// The private variable for license transaction
        /// </summary>
        private ILicenseTransaction license;

        /// <summary>
        /// Gets the instance of License transaction by lazy loading
        /// </summary>
        public ILicenseTransaction License
        {
            get
            {
                return this.license ?? (this.license = new LicenseTransaction());
            }

            set
            {
                this.license = value;
            }
        }
        #endregion

        #region Triggers

        /// <summary>
        /// The private variable for triggers transaction
        /// </summary>
        private ITriggersTransaction triggers;

        /// <summary>
        /// Gets the instance of triggers transaction by lazy loading
        /// </summary>
        public ITriggersTransaction Triggers
        {
            get
            {
                return this.triggers ?? (this.triggers = new TriggersTransaction());
            }

            set
            {
                this.triggers = value;
            }
        }
        #endregion

        /// <summary>
        /// Generates an initial password that avoids the user's own identifying values and repeats
        /// within the session, and returns it encrypted and URL-encoded for transport.
        /// </summary>
        private string GetInitialPassword(string userName,string firstName, string lastName, string displayName, string upnPrefix, string upnSuffix, string initialDomain)
        {
            string password = string.Empty;
            try
            {
                // Starts the session list as empty so the Contains check and the append below
                // never work on null.
                AppSession.GeneratedInitialPasswords = AppSession.GeneratedInitialPasswords ?? string.Empty;
                string[] passwordInputs = new[]
                                              {
                                                  userName,
                                                  firstName,
                                                  lastName,
                                                  displayName,
                                                  upnPrefix + "@" + upnSuffix
                                              };

                // Regenerates until a candidate survives every check; a rejected candidate is
                // blanked to null or empty, and the loop condition treats either as "try again".
                do
                {
                    password = new PasswordHelper().Generate();
                    // A candidate sharing three or more characters with any of the user name,
                    // first name, last name, display name or full UPN is discarded; the first
                    // match is enough, hence the break.
                    foreach (string strMatch in passwordInputs.Where(input => string.IsNullOrWhiteSpace(password) == false && InputValidationHelper.StringContains(password, input, 3) == true))
                    {
                        password = string.Empty;
                        break;
                    }

                    // The tenant's initial domain is checked only when one is supplied, with the
                    // same three-character rule as the other inputs.
                    if (!string.IsNullOrWhiteSpace(initialDomain))
                    {
                        if (InputValidationHelper.StringContains(password, initialDomain, 3))
                            password = null;
                    }

                    // Passwords already handed out in this session are rejected, so two mailboxes
                    // in one bulk run never get the same initial password.
                    if (string.IsNullOrWhiteSpace(password) == false && AppSession.GeneratedInitialPasswords.Contains(password))
                        password = null;
                }
                while (string.IsNullOrWhiteSpace(password));

                // The session list is a semicolon-joined string, and Contains above matches
                // substrings of it, so a candidate that is part of an earlier password is also
                // rejected.
                AppSession.GeneratedInitialPasswords += password + ";";
            }
            finally
            {
            }

            // The caller receives only the encrypted, URL-encoded form, never the plain password.
            return HttpUtility.UrlEncode(Encryption.DataEncrypter.Encrypt(password));
        }

        /// <summary>
        /// Creates a new mailbox if a mailbox under the same user principal name does not exist and the fields are valid
        /// </summary>
        /// <param name="exgMailboxDetails"> The exg Mailbox Details </param>
        /// <param name="serverRoleDetails"> The server role details </param>
        /// <returns> ExgMailboxDto </returns>
        public ExgMailboxDto AddExgMailbox(ExgAddMailboxDto exgMailboxDetails, ServerRoleDto serverRoleDetails)
        {
            exgMailboxDetails.ShouldBeInstanceOf<ExgAddMailboxDto>(ValidationMessage.InvalidInputForObject.FormatWith("Exchange Mailbox details"));
            serverRoleDetails.ShouldBeInstanceOf<ServerRoleDto>(ValidationMessage.InvalidInputForObject.FormatWith("Server Role details"));

            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                try
                {
                    // Loads the target server first; every later Exchange call on the controller
                    // runs against this server.
                    CExchangeServer exchangeServer = exgMailboxDetails.ExchangeServerId.CastTo<int>().GetById(scope);
                    CExchangeMailbox mailbox = new CExchangeMailbox(scope);
                    EntityCollection<CExchangeMailbox> filterItem = new EntityCollection<CExchangeMailbox>(scope, "vw_CExgMailbox");
                    filterItem.Select = "[Resource.ObjectGUID]";
                    // Matches on the full UPN, built as user name plus "@" plus suffix, to detect
                    // a mailbox that already uses the address.
                    filterItem.Filter.Add(db => db.ExchangeMailboxEmailAddress.WhereLike(cm => cm.UserPrincipalName, exgMailboxDetails.UserName + "@" + exgMailboxDetails.UPNSuffix));
                    // A bulk run keeps its mailbox's record before this call: that record is not another mailbox.
                    filterItem.Filter.Add(db => db.Id != exgMailboxDetails.MailboxId);
                    // Only the first match matters, but the fetch is capped at the configured list
                    // item count.
                    var existingMailbox = filterItem.Take(Convert.ToInt32(ConfigAppSettings.Read(AppConfigConstants.ListItemsCount))).FirstOrDefault();
                    if (existingMailbox == null)
                    {
                        // In New-Mailbox alias, firstname, lastname, displayname, userprincipalname, and organizational unit parameters are required.
                        #region COMMENT FROM MS
                        // COMMENT FROM MS
                        // New-Mailbox command does not work with users created in ADUC.
                        // To create new mailboxes for users with an existing mailbox account, use the Enable-Mailbox cmdlet that has a UseExistingMaibox 
                        // parameter setting to TRUE. 
                        #endregion
                        
                        // After new mailbox is created and mailboxobject is available, set the Organizationidparamater to [mailboxobject].organizationid
                        // other wise it will be empty
                        decimal licenseCount =
                            this.Triggers.GetLicensedMailBoxesCount(scope, Convert.ToInt32(exgMailboxDetails.ExchangeServerId));
                        
                        // Stays null when no reseller tenant id is given; the non-bulk,
                        // non-holding path below reads its Id and needs it set.
                        CExchangeTenant resellerTenant = null;

                        if (exgMailboxDetails.ResellerTenantId != null)
                        {
                            resellerTenant = CoreHelper.BindEntity(((int)exgMailboxDetails.ResellerTenantId).GetById(scope), new CExchangeTenant(), mailbox.Sp, ActiveSettings.Instance.CustomerTenantId, 0, ActiveSettings.Instance.ApiUserId).CastTo<CExchangeTenant>();
                        }

                        ExchangeMailboxController controller = new ExchangeMailboxController(
                            exchangeServer, mailbox, licenseCount, exgMailboxDetails, exgMailboxDetails.ExchangeSettings, serverRoleDetails, resellerTenant, exgMailboxDetails.CloudType);
                        var exchdef = Exchange.GetExchangeDefinition();
                        int customerTenantId = ActiveSettings.Instance.CustomerTenantId;
                        Repository<CExchangeMailbox> repository = new Repository<CExchangeMailbox>(scope, ActiveSettings.Instance.ApiUserId);
                        EntityCollection<CExchangeMailbox> mailboxObtained = new EntityCollection<CExchangeMailbox>();
                        // In publish-as-busy mode an existing mailbox from the holding pool is
                        // claimed instead of creating one; if none is available the call fails
                        // with an error.
                        if (exgMailboxDetails.PublishAsBusy)
                        {
                            mailbox.Sp.spCMailBoxObtainExgMailbox(exgMailboxDetails.ExchangeServerId, exgMailboxDetails.UserName + "@" + exgMailboxDetails.UPNSuffix, mailboxObtained);
                            if (mailboxObtained.Any())
                            {
                                var holdingMailboxId = mailboxObtained.FirstOrDefault().Id;
                                // The claimed mailbox is marked changed rather than added and its
                                // keep-alive flag cleared, so it leaves the holding pool when
                                // saved.
                                mailboxObtained.FirstOrDefault().AccountEnabled = exgMailboxDetails.AccountEnabled;
                                CoreHelper.ModifyEntityState(mailboxObtained.FirstOrDefault(), false);
                                mailboxObtained.FirstOrDefault().IsKeptAlive = false;
                                CoreHelper.ModifyRepoEntityState(scope, mailboxObtained.FirstOrDefault(), ActiveSettings.Instance.CustomerTenantId, 0, ActiveSettings.Instance.ApiUserId, true, RepoStates.Changed);
                                repository.Add(mailboxObtained.FirstOrDefault());
                                exgMailboxDetails.MailboxId = holdingMailboxId;
                            }
                            else
                            {
                                throw new HCException(WorkflowExchangeMessages.NoHoldingMailboxAvailable);
                            }
                        }
                        else
                        {
                            // Creates the mailbox in Exchange before it is registered as added, so
                            // a failed cmdlet leaves nothing to save.
                            controller.NewMailbox();
                            // A bulk run has kept the mailbox's record before (MailboxId): it gets what the server answered.
                            if (exgMailboxDetails.IsBulkAdd == true)
                            {
                                mailbox.ExchangeMailboxId = exgMailboxDetails.MailboxId;
                                CoreHelper.ModifyRepoEntityState(scope, mailbox, ActiveSettings.Instance.CustomerTenantId, 0, ActiveSettings.Instance.ApiUserId, true, RepoStates.Changed);
                            }
                            else
                            {
                            CoreHelper.ModifyRepoEntityState(scope, mailbox, ActiveSettings.Instance.CustomerTenantId, 0, ActiveSettings.Instance.ApiUserId, true, RepoStates.Added);
                            exgMailboxDetails.MailboxId = mailbox.Id;
                            repository.Add(mailbox);                            
                            }
                        }

                        // Bulk adds skip the save and the tenant bookkeeping here and return an
                        // empty result; the bulk loop saves and reports progress itself.
                        if (exgMailboxDetails.IsBulkAdd == null || exgMailboxDetails.IsBulkAdd == false)
                        {
                            scope.SaveChanges();

                            if (!exgMailboxDetails.PublishAsBusy)
                            {
                                // Stamps the paying tenant only once per resource, and stamps the
                                // archive mailbox too when one was requested.
                                if (exchangeServer.Sp.spCheckPIIResourceAlreadyExists(resellerTenant.Id, exgMailboxDetails.MailboxId) == false)
                                {
                                    mailbox.Sp.spStampPayingTenantForResource(resellerTenant.Id, exgMailboxDetails.MailboxId, customerTenantId,ActiveSettings.Instance.ApiUserId);
                                
                                    if (exgMailboxDetails.IsArchivalMailboxRequired == true)
                                    {
                                        mailbox.Sp.spStampPayingTenantForResource(resellerTenant.Id, mailbox.ExchangeArchiveMailboxId.GetValueOrDefault(), customerTenantId, ActiveSettings.Instance.ApiUserId);
                                    }
                                }

                                // Counts assigned PRT mailboxes for the reseller tenant, which are
                                // reported back in MailboxInformation.
                                var prtResourcesCount =
                                exchangeServer.Sp.netspGetResourceCounts(
                                    resellerTenant.Id,
                                    AppSession.ResourceType.CMailbox.GetValue(),
                                    AppSession.ResourcePPType.PRT.GetValue(),
                                    AppSession.ResourcePPState.Assigned.GetValue());

                                var prtUnreservedCount =
                                    CoreHelper.FindEntityList(
                                        typeof(CResourceResource).Name,
                                        typeof(CExchangeMailbox).Name,
                                        "[pi.ResourceIdentity.Id] AND ([ppi.IsActive] = 1) AND ([ppi.PayingTenant.TenantId] = {0})"
                                            .FormatWith(resellerTenant.Id.ToString())).Count;

                                exgMailboxDetails.MailboxInformation = new TenantInfo()
                                {
                                    MailboxAssingedCount = prtResourcesCount,
                                    MailboxUnReservedCount = prtUnreservedCount
                                };

                                return mailbox.CastTo<ExchangeMailboxController>().Model;
                            }
                            else
                            {
                                // Mailboxes claimed from the holding pool report zero counts and
                                // return an empty result.
                                exgMailboxDetails.MailboxInformation = new TenantInfo()
                                {
                                    MailboxAssingedCount = 0,
                                    MailboxUnReservedCount = 0
                                };
                                // For mailbox obained from holding pool, do not return any mailbox back
                                return new ExgMailboxDto();
                            }
                        }
                        else
                        {
                            return new ExgMailboxDto();
                        }
                    }
                    else
                    {
                        // An existing mailbox under the same UPN is reported as a UI error, not
                        // thrown.
                        return new ExgMailboxDto()
                                {
                                    CommandStatus = new CommandStatusDto()
                                                        {
                                                            IsPSError = true,
                                                            PSErrorMessage = ErrorConstants.ErrorUserMailboxAlreadyUsed,
                                                            UIErrorCode = UIErrorCodeConstants.MailboxAlreadyUsed
                                                        }
                                };
                    }
                }
                catch (Exception ex)
                {
                    // In bulk mode any failure becomes an error status, so one bad mailbox does
                    // not stop the batch; single adds rethrow.
                    if (exgMailboxDetails.IsBulkAdd.GetValueOrDefault(false))
                    {
                        return new ExgMailboxDto
                        {
                            CommandStatus = new CommandStatusDto
                            {
                                PSErrorMessage = ex.Message,
                                IsPSError = true
                            }
                        };
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the mailbox for the specified input values
        /// </summary>
        /// <param name="exgMailboxDetails"> The exchange mailbox details </param>
        /// <returns> ExgMailboxDto </returns>
        public ExgMailboxDto UpdateExgMailbox(ExgMailboxDto exgMailboxDetails)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeServer exchangeServer = exgMailboxDetails.ExchangeServerId.CastTo<int>().GetById(scope);
                CExchangeMailboxAssociation cExchangeMailboxAssociation = exgMailboxDetails.EntityId.CastTo<int>().GetById(scope);
                CExchangeMailbox cExchangeMailbox = new CExchangeMailbox(scope, 0, exgMailboxDetails.EntityId);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    exchangeServer, cExchangeMailbox, exgMailboxDetails);

                controller.EditMailbox(false, exchdef);
                controller.SetMailbox();

                // Overwrites the assigned tenant on both the mailbox and its association with a
                // fixed value on every update.
                cExchangeMailbox.AssignedTenantId = 3;
                cExchangeMailboxAssociation.AssignedTenantId = 3;

                return cExchangeMailbox.CastTo<ExchangeMailboxController>().Model;
            }
        }

        /// <summary>
        /// Gets the mailbox details for the specified mailbox identifier
        /// </summary>
        /// <param name="exgMailboxId"> The exchange mailbox identifier </param>
        /// <param name="uow"> The unit of work </param>
        /// <returns> ExgMailboxDto </returns>
        public ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null)
        {
            // A caller-supplied unit of work is disposed here as well, since it is wrapped in the
            // same using block.
            using (IUnitOfWork scope = uow ?? new UnitOfWork(new UnitOfWorkScope()))
            {
                return exgMailboxId.GetById(scope).CastTo<ExchangeMailboxController>().Model;
            }
        }

        /// <summary>
        /// Deletes the mailbox for the specified mailbox identifier
        /// </summary>
        /// <param name="exgMailboxId"> The exchange mailbox identifier </param>
        /// <param name="apiUserId"> The api user identifier </param>
        /// <returns> StatusDto </returns>
        public StatusDto DeleteExgMailbox(int exgMailboxId, int apiUserId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                var exchdef = Exchange.GetExchangeDefinition();

                CExchangeMailbox mailbox = exgMailboxId.GetById(scope);

                StatusDto result = new StatusDto();

                try
                {
                    ExchangeMailboxController controller = new ExchangeMailboxController(
                        mailbox.ExchangeServer, mailbox, new ExgMailboxDto());
                    controller.RemoveMailbox(exchdef);
                    // The database record is removed only after the Exchange removal succeeds; a
                    // PowerShell failure returns an error status and leaves the record in place.
                    mailbox.Sp.SpCMailboxDeleteExgMailbox(exgMailboxId);

                   
                    result.IsSuccess = true;
                    result.Message = WorkflowExchangeSuccessMessages.UserMailboxDeletedSuccess;
                    return result;
                }
                catch (PowerShellScriptException ex)
                {
                    result.IsSuccess = false;
                    result.Message = ex.Message;
                    return result;
                }
            }
        }

        /// <summary>
        /// Gets all mailboxes available for the specified input values
        /// </summary>
        /// <param name="searchDetails"> The search details </param>
        /// <returns> ExgMailboxesDto </returns>
        public ExgMailboxesDto GetAllExgMailboxes(ExgMailboxSearchDto searchDetails)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                EntityCollection<CExchangeMailbox> filterItems = new EntityCollection<CExchangeMailbox>(scope, "vw_CExgMailbox");

                // Without a server id, an empty result is returned rather than every mailbox.
                if (searchDetails.ExchangeServerId != null)
                {
                    filterItems.Filter.Add(db => db.ExchangeServer.Id.Equals((int)searchDetails.ExchangeServerId));
                    var output = filterItems.ToList();
                    return new ExgMailboxesDto { IsSuccess = true, TotalRecords = output.Count, Mailboxes = output.Select(cm => cm.CastTo<ExchangeMailboxController>().Model).ToList() };
                }

                return new ExgMailboxesDto();
            }
        }

        /// <summary>
        /// Updates the mailbox ActiveSyncSettings for a given input values
        /// </summary>
        /// <param name="exgMailboxDetails"> The Exchange mailbox details </param>
        /// <returns> StatusDto </returns>
        public StatusDto UpdateExgMailboxASyncPolicy(BRARENEX.Workflow.Apis.Models.ExchangeServer.UpdateMailboxASyncDto exgMailboxDetails)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = exgMailboxDetails.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox, exchdef);

                StatusDto result = controller.SetMailboxActiveSyncPolicy(exgMailboxDetails);
                return result;
            }
        }

        /// <summary>
        /// Gets the mailbox ActiveSyncSettings for a given input values
        /// </summary>
        /// <param name="mbxASync"> The Exchange mailbox details </param>
        /// <returns> MailboxActiveSyncSettingsDto </returns>
        public MailboxActiveSyncSettingsDto GetExgMailboxASyncPolicy(GetExgMailboxASyncPolicyDto mbxASync)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox mailbox = new CExchangeMailbox(scope, 0, mbxASync.MailboxId);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    mailbox.ExchangeServer, mailbox, exchdef);

                return controller.GetMailboxActiveSyncPolicy();
            }
        }

        /// <summary>
        /// Gets the mailbox details for the given mailbox username
        /// </summary>
        /// <param name="mailboxUserName"> The mailbox user name </param>
        /// <returns> ExgMailboxesDto </returns>
        public ExgMailboxesDto GetMailboxDetailsByName(string mailboxUserName)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                EntityCollection<CExchangeMailbox> filterItem = new EntityCollection<CExchangeMailbox>(scope, "vw_CExgMailbox");
                filterItem.Select = "[Resource.ObjectGUID]";
                filterItem.Filter.Add(db => db.ExchangeMailboxEmailAddress.WhereLike(cm => cm.UserPrincipalName, mailboxUserName));
                return new ExgMailboxesDto { Mailboxes = filterItem.Take(Convert.ToInt32(ConfigAppSettings.Read(AppConfigConstants.ListItemsCount))).Select(cm => cm.CastTo<ExchangeMailboxController>().Model) .ToList() };
            }
        }

        /// <summary>
        /// Enables an archive mailbox for the specified mailbox
        /// </summary>
        /// <param name="arcMbxDet"> The archive mailbox detail </param>
        /// <returns> ExchangeArchiveMailboxDto </returns>
        public ExchangeArchiveMailboxDto AddArchiveMailbox(CreateArchiveMailboxDto arcMbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                var exchangeMailbox = arcMbxDet.MailboxId.GetById(scope);

                // PowerShell command to enable archive mailbox
                var result = exchangeMailbox.Sp.SpCMailboxAddArchiveMailbox(arcMbxDet.MailboxId,
                    arcMbxDet.ArchiveMailboxDatabase, arcMbxDet.DomainServerId, arcMbxDet.ArchiveQuota,
                    arcMbxDet.PrimaryTenantId, arcMbxDet.AssignedTenantId, arcMbxDet.ApiUserId, arcMbxDet.ArchiveName);

                return new ExchangeArchiveMailboxController((CExchangeArchiveMailbox)result).Model;
            }
        }

        /// <summary>
        /// Gets the exchange archive mailbox settings available for the specified mailbox
        /// </summary>
        /// <param name="mbcArcSettings"> The exchange archive mailbox details </param>
        /// <returns> ExchangeArchiveMailboxListDto </returns>
        public ExchangeArchiveMailboxListDto GetArchiveMailboxSettings(GetArchiveMailboxSettingsDto mbcArcSettings)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                ExchangeArchiveMailboxListDto arcMbxSettings = mbcArcSettings.MailboxId.GetById(scope);
                return arcMbxSettings;
            }
        }

        /// <summary>
        /// Updates the maximum quota for an archive mailbox for the specified inputs
        /// </summary>
        /// <param name="mailboxInfo"> The archive mailbox details </param>
        /// <returns> ExchangeArchiveMailboxDto </returns>
        public ExchangeArchiveMailboxDto UpdateArchiveMailboxQuota(
            UpdateArchiveMailboxDto mailboxInfo)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeArchiveMailbox cExchangeArchiveMailbox = mailboxInfo.MailboxId.GetById(scope);

                ExchangeArchiveMailboxController controller = new ExchangeArchiveMailboxController(cExchangeArchiveMailbox);

                // Snapshots the archive mailbox before the PowerShell quota change, then records
                // the updated state afterward.
                StatusDto status = cExchangeArchiveMailbox.EntityId.GetById(scope).BulkInsert(
                    CoreHelper.GetLogInContext(cExchangeArchiveMailbox), null);

                // PowerShell command to update archive mailbox
                controller.UpdateArchiveMailbox(mailboxInfo.ArchiveQuota);

                status = cExchangeArchiveMailbox.EntityId.GetById(scope).BulkUpdate(true, CoreHelper.GetLogInContext(cExchangeArchiveMailbox));


                return new ExchangeArchiveMailboxController(cExchangeArchiveMailbox).Model;
            }
        }

        /// <summary>
        /// Enables or disables the archive mailbox for the given mailbox
        /// </summary>
        /// <param name="mailboxInfo"> The archive mailbox details </param>
        /// <returns> StatusDto </returns>
        public StatusDto UpdateArchiveMailboxStatus(UpdateArchiveMailboxStatusDto mailboxInfo)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeArchiveMailbox cExchangeArchiveMailbox = mailboxInfo.MailboxId.GetById(scope);

                // Custom method to update database and sync via PowerShell, archive mailbox
                return cExchangeArchiveMailbox.EnableOrDisableArchiveMailbox(true);
            }
        }

        /// <summary>
        /// Updates the user mailbox general properties a given input values
        /// </summary>
        /// <param name="mailboxGeneralProperties"> The mailbox general properties </param>
        /// <returns> StatusDto </returns>
        public StatusDto UpdateUserMailboxGeneralProperties(UpdateUserGeneralPropertiesDto mailboxGeneralProperties)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mailboxGeneralProperties.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox, mailboxGeneralProperties);

                StatusDto result = controller.UpdateUserGeneralProperties(exchdef);

                return result;
            }
        }
        
        /// <summary>
        /// Gets the user mailbox general properties for a given input values
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> UpdateUserGeneralPropertiesDto </returns>
        public UpdateUserGeneralPropertiesDto GetUserMailboxGeneralProperties(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                UpdateUserGeneralPropertiesDto generalProperties = mailboxId.GetById(scope);
                return generalProperties;
            }
        }

        /// <summary>
        /// Gets the user mailbox email address for a given input values
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> UserMailboxEmailAddressesDto </returns>
        public UserMailboxEmailAddressesDto GetUserEmailAddresses(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                UserMailboxEmailAddressesDto emailAddresses = mailboxId.GetById(scope);
                return emailAddresses;
            }
        }

        /// <summary>
        /// Adds an email address for an user mailbox
        /// </summary>
        /// <param name="mbxDet"> The userMailboxEmailAddress model </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserEmailAddresses(AddUserMailboxEmailAddressDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.AddUserEmailAddresses(mbxDet.EmailAddress, exchdef);

                return result;
            }
        }

        /// <summary>
        /// Deletes an email address for an user mailbox
        /// </summary>
        /// <param name="mbxDet"> The userMailboxEmailAddress model </param>
        /// <returns> StatusDto </returns>
        public StatusDto DeleteUserEmailAddresses(DeleteUserMailboxEmailAddressDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.DeleteUserEmailAddresses(mbxDet.EmailAddress, exchdef);

                return result;
            }
        }

        /// <summary>
        /// sets the primary email address for an user mailbox
        /// </summary>
        /// <param name="mbxDet"> The userMailboxEmailAddress model </param>
        /// <returns> StatusDto </returns>
        public StatusDto SetPrimaryEmailAddress(SetPrimaryEmailAddressDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                return controller.SetPrimaryEmailAddresse(mbxDet.EmailAddress, exchdef);
            }
        }

        /// <summary>
        /// Gets the user mailbox send on behalf field for a given input values
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetUserSendOnBehalfUsers(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).SendOnBehalfUsers;
            }
        }

        /// <summary>
        /// Updates the user mailbox advanced properties for a given input values
        /// </summary>
        /// <param name="mailboxAdvancedProperties"> The mailbox details </param>
        /// <returns> UserMailboxAdvancedPropertiesDto </returns>
        public UserMailboxAdvancedPropertiesDto UpdateUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mailboxAdvancedProperties.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox, mailboxAdvancedProperties);

                controller.UpdateUserMailboxAdvancedProperties(exchdef);
                return cExchangeMailbox.CastTo<ExchangeMailboxController>().AdvancedMailboxModel;
            }
        }

        /// <summary>
        /// Removes a send on behalf field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto RemoveUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxSendOnBehalfPermission(mbxDet, exchdef, addPermission: false);

                return result;
            }
        }

        /// <summary>
        /// Adds a send on behalf field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserSendOnBehalfUsers(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxSendOnBehalfPermission(mbxDet, exchdef);

                return result;
            }
        }

        /// <summary>
        /// Gets the User mailbox advanced properties for a given input values
        /// </summary>
        /// <param name="mailboxId"> The mailbox id</param>
        /// <param name="uow"> The unit of work </param>
        /// <returns> UserMailboxAdvancedPropertiesDto </returns>
        public UserMailboxAdvancedPropertiesDto GetUserMailboxAdvancedProperties(int mailboxId, IUnitOfWork uow = null)
        {
            // The scope is not disposed here, so a caller-supplied unit of work stays usable after
            // the call.
            var scope = uow ?? new UnitOfWork(new UnitOfWorkScope());
            return mailboxId.GetById(scope).AdvancedMailboxModel;
        }

        /// <summary>
        /// Gets the user mailbox accepted senders field for a given input values
        /// </summary>
        /// <param name="mailboxId"> The id of the mailbox </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetUserAcceptedSenders(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).AcceptedSenders;
            }
        }

        /// <summary>
        /// Adds an accepted sender field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserAcceptedSenders(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxAcceptedSenders(mbxDet, exchdef);

                return result;
            }
        }

        /// <summary>
        /// Removes an accepted sender field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto RemoveUserAcceptedSenders(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxAcceptedSenders(mbxDet, exchdef, addPermission: false);

                return result;
            }
        }

        /// <summary>
        /// Gets the user mailbox rejected senders field for a given input values
        /// </summary>
        /// <param name="mailboxId"> The id of the mailbox </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetUserRejectedSenders(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).RejectedSenders;
            }
        }

        /// <summary>
        /// Adds a rejected sender field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserRejectedSenders(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxRejectedSenders(mbxDet, exchdef);

                return result;
            }
        }

        /// <summary>
        /// Removes an rejected sender field for a user mailbox
        /// </summary>
        /// <param name="mbxDet"> The recipient list model </param>
        /// <returns> StatusDto </returns>
        public StatusDto RemoveUserRejectedSenders(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxRejectedSenders(mbxDet, exchdef, addPermission: false);

                return result;
            }
        }

        /// <summary>
        /// To get the user mailbox statistics for a given input values
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <param name="uow"> The unit of work </param>
        /// <returns> ExchangeMailboxStatsDto </returns>
        public ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null)
        {
            var scope = uow ?? new UnitOfWork(new UnitOfWorkScope());
            return mailboxId.GetById(scope).Statistics;
        }

        /// <summary>
        /// Gets the litigation hold settings
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> LitigationHoldSettingsDto </returns>
        public LitigationHoldSettingsDto GetMailboxLitigationHoldSettings(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).LitigationHold;
            }
        }

        /// <summary>
        /// Updates the mailbox details for litigation hold
        /// </summary>
        /// <param name="mbxlitigationHold">Litigation hold details</param>
        /// <returns>LitigationHoldSettingsDto</returns>
        public LitigationHoldSettingsDto UpdateMailboxLitigationHoldSettings(
            LitigationHoldSettingsDto mbxlitigationHold)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox mailbox = mbxlitigationHold.MailboxId.CastTo<int>().GetById(scope);
                ExchangeMailboxController controller = new ExchangeMailboxController(
                    mailbox.ExchangeServer, mailbox, mbxlitigationHold);
                return controller.SetMailboxLitigationHold();
            }
        }

        /// <summary>
        /// To add mailbox to the resource list
        /// </summary>
        /// <param name="model">The resource list model</param>
        /// <returns>ExchangeRecipientListDto</returns>
        public ExchangeRecipientListDto AddUserMailboxToList(ExchangeRecipientListDto model)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeResourceList resourceList = model.Identity.GetById(scope);

                var membersToAdd = model.Members.Select(mbx => mbx.GetById(scope)).ToList();

                string result =
                    resourceList.ExchangeServer.GetController(scope).AddUserMailboxToList(
                        resourceList.CastTo<UserDistributionGroupController>(),
                        membersToAdd.CastTo<List<UserMailboxController>>()).ToJson();

                return resourceList.CastTo<UserResourceListController>().Model;
            }
        }

        /// <summary>
        /// To remove mailbox from the resource list
        /// </summary>
        /// <param name="model">The resource list model</param>
        /// <returns>ExchangeRecipientListDto</returns>
        public ExchangeRecipientListDto RemoveUserMailboxFromList(ExchangeRecipientListDto model)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeResourceList resourceList = model.Identity.GetById(scope);

                var membersToRemove = model.Members.Select(mbx => mbx.GetById(scope)).ToList();

                string result =
                    resourceList.ExchangeServer.GetController(scope).RemoveUserMailboxFromList(
                        resourceList.CastTo<UserDistributionGroupController>(),
                        membersToRemove.CastTo<List<UserMailboxController>>()).ToJson();

                return resourceList.CastTo<UserResourceListController>().Model;
            }
        }

        /// <summary>
        /// To get list of all the distribution groups which has the user mailbox as a member
        /// </summary>
        /// <param name="mailboxId"> The exchange mailbox identifier </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetAllListsOfUserMailbox(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                UnAssignedListTypesDto model = new UnAssignedListTypesDto
                {
                    UserMailbox = mailboxId
                };

                return this.GetUserResourceListDetails(scope, model);
            }
        }

        /// <summary>
        /// To set out of office reply for user mailbox
        /// </summary>
        /// <param name="mailboxOutOfOfficeDto"> The mailbox's Auto-Reply details that contains Internal, External Reply login and UserMailboxId as properties </param>
        /// <returns> StatusDto </returns>
        public StatusDto SetUserAutoReplyConfiguration(ExchangeMailboxOutOfOfficeDto mailboxOutOfOfficeDto)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mailboxOutOfOfficeDto.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox, mailboxOutOfOfficeDto);

                return controller.SetUserMailboxAutoReplyConfiguration(exchdef);
            }
        }

        /// <summary>
        /// To get out of office reply configured for user mailbox
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> ExchangeMailboxOutOfOfficeDto </returns>
        public ExchangeMailboxOutOfOfficeDto GetMailboxAutoReplyConfiguration(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).AutoReplyConfiguration;
            }
        }

        /// <summary>
        /// To get user full access permission for user mailbox
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetUserFullAccessPermission(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).FullAccessUsers;
            }
        }

        /// <summary>
        /// To Add user full access permission for user mailbox
        /// </summary>
        /// <param name="mbxDet"> The mailbox's list of users for add functionality </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserFullAccessPermission(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.AddUserMailboxFullAccessPermissons(mbxDet, exchdef);

                return result;
            }
        }

        /// <summary>
        /// To Remove user full access permission for user mailbox
        /// </summary>
        /// <param name="mbxDet"> The mailbox's list of users for remove functionality </param>
        /// <returns> StatusDto </returns>
        public StatusDto RemoveUserFullAccessPermission(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.RemoveUserMailboxFullAccessPermissons(mbxDet, exchdef);

                return result;
            }
        }

        /// <summary>
        /// To add user send as permission for user mailbox
        /// </summary>
        /// <param name="mbxDet"> The mailbox's list of users for add functionality </param>
        /// <returns> StatusDto </returns>
        public StatusDto AddUserSendAsPermission(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxSendAsPermission(mbxDet, exchdef, "Add-Adpermission");

                return result;
            }
        }

        /// <summary>
        /// To remove user send as permission for user mailbox
        /// </summary>
        /// <param name="mbxDet"> The mailbox's list of users for remove functionality </param>
        /// <returns> StatusDto </returns>
        public StatusDto RemoveUserSendAsPermission(ExchangeRecipientListDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
               CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox);

                StatusDto result = controller.SetUserMailboxSendAsPermission(mbxDet, exchdef, "Remove-Adpermission");

                return result;
            }
        }

        /// <summary>
        /// To get user send as permission for user mailbox
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> ExchangeRecipientListDto </returns>
        public ExchangeRecipientListDto GetUserSendAsPermission(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).SendAsUsers;
            }
        }

        /// <summary>
        /// To get user mailbox forwarding address configured for user mailbox
        /// </summary>
        /// <param name="mailboxId"> The mailbox identifier </param>
        /// <returns> ExchangeMailboxForwardingDto </returns>
        public ExchangeMailboxForwardingDto GetUserForwardingAddress(int mailboxId)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                return mailboxId.GetById(scope).ForwardingAddress;
            }
        }

        /// <summary>
        /// To set forwarding address for user mailbox
        /// </summary>
        /// <param name="mbxDet"> The mailbox forwarding details that contain internet and SMTP addresses </param>
        /// <returns> StatusDto </returns>
        public StatusDto UpdateUserForwardingAddress(ExchangeMailboxForwardingDto mbxDet)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox cExchangeMailbox = mbxDet.MailboxId.CastTo<int>().GetById(scope);

                var exchdef = Exchange.GetExchangeDefinition();

                ExchangeMailboxController controller = new ExchangeMailboxController(
                    cExchangeMailbox.ExchangeServer, cExchangeMailbox, mbxDet);

                return controller.SetUserMailboxForwardingAddress(exchdef);
            }
        }

        /// <summary>
        /// To check the feasibility of user mailboxes, whether they can be deleted or not
        /// </summary>
        /// <param name="input">The exchange recipient list model</param>
        /// <returns>ExchangeBulkUserListDto</returns>
        public ExchangeBulkUserListDto CheckBulkMailboxFeasibility(ExchangeRecipientListDto input)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                EntityCollection<CExchangeMailbox> listItems =
                    new EntityCollection<CExchangeMailbox>(scope, "vw_CExgMailbox");

                listItems.Select = "([Resource.ObjectGUID])";

                listItems.Filter.Add(
                    cm =>
                    cm.ObjectGUID.WhereIn(
                        input.Members.Select(mbx => mbx.GetEntityIdById(scope).GetValueOrDefault()).ToList()));

                var output = listItems.ToList();

                return new ExchangeBulkUserListDto
                {
                    ExchangeBulkUsers = output.Select(mailbox => mailbox.CastTo<UserMailboxController>().Model).ToList()
                };
            }
        }

        /// <summary>
        /// Creates multiple mailboxes if the mailboxes under the same user principal name does not exist and the fields are valid
        /// </summary>
        /// <param name="inputDto">The exchange add bulk mailbox Dto</param>
        /// <param name="serverRoleDetails">The server role details</param>
        /// <returns>ExgBulkMailboxDto</returns>
        public ExgBulkMailboxDto AddExgBulkMailbox(ExgBulkMailboxesDto inputDto, ServerRoleDto serverRoleDetails)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                ExgBulkMailboxDto bulkModel = new ExgBulkMailboxDto();
                bulkModel.CommandStatus = new CommandStatusDto();

                int counter = 1;
                List<CExchangeMailbox> mailboxes;
                // A fresh run builds the mailbox records, clears their file-path entries and any
                // earlier progress task, then saves them; a resumed run reloads the mailboxes tied
                // to the task instead.
                if (inputDto.ForceToResume == false)
                {
                    mailboxes = inputDto.Mailboxes.Select(mailbox => this.PopulateBulkMailbox(inputDto.ExchangeServerId, mailbox, scope, inputDto.ApiUserId)).ToList();

                    mailboxes.Select(mbx => mbx.Guid).ToList().ForEach(
                        guid => Repository.RemoveEntity("CObjectFilePath", file => file.Guid == guid));


                    CLongProcessTask progressTask =
                        CoreHelper.GetLongProcessTask(inputDto.PerTaskId.GetValueOrDefault(0));
                    progressTask.Sp.SpCLongProcessTaskRemoveLongProcess(progressTask);
                    

                    CoreHelper.CreateNewLongTaskProgress(AppSession.LongTaskNames.AddBulkMailbox.GetValue(), null, null);
                    foreach (var item in mailboxes)
                    {
                        item.TenantId = inputDto.TenantID;
                        CoreHelper.ModifyRepoEntityState(scope, item, 0, ActiveSettings.Instance.ApiUserId);
                    }
                    scope.SaveChanges();
                }
                else
                {
                    mailboxes = scope.Get<CExchangeMailbox>().Where(cm => cm.LongProcessTaskId == inputDto.PerTaskId.GetValueOrDefault()).ToList();
                    // On resume the counter starts after the mailbox count; for example, with 4
                    // mailboxes the first progress reported is 5.
                    counter = mailboxes.Count + 1;
                }

                CLongProcessTask mailboxTask = new CLongProcessTask(scope);
                CLongProcessTask progressTaskMailbox =
                    CoreHelper.GetLongProcessTask(inputDto.PerTaskId.GetValueOrDefault(0));
                progressTaskMailbox.Sp.SpCLongProcessTaskRemoveLongProcess(mailboxTask);
                CoreHelper.CreateNewLongTaskProgress(AppSession.LongTaskNames.ExchangeMailboxUpdate.GetValue(), null, null);

                List<ProgressResult> badResult = new List<ProgressResult>();

                //Atomic progress
                ProgressCounter.AtomicProgressReporter reporter =
                    new ProgressCounter.AtomicProgressReporter(value => ProgressReporter.ReportProgress(value, LongTasks.AddBulkMailbox, inputDto.PerTaskId.GetValueOrDefault(0)));
                ProgressCounter.AtomicProgressReporter reporterBadResult =
                    new ProgressCounter.AtomicProgressReporter(value => ProgressReporter.ReportBadProgress(value, LongTasks.AddBulkMailbox, inputDto.PerTaskId.GetValueOrDefault(0)));

                foreach (var mailbox in mailboxes)
                {


                    // A password is generated only when none was supplied, so supplied or resumed
                    // passwords are kept.
                    if (string.IsNullOrEmpty(mailbox.InitialPassword))
                    {
                        var strFirstName = mailbox.ResourceIdentity.Firstname;
                        var strLastName = mailbox.ResourceIdentity.Lastname;
                        var stDisplayName = mailbox.ResourceIdentity.DisplayName;
                        var strUpnPrefix = mailbox.ExchangeMailboxEmailAddress.UpnPrefix;
                        var strUpnSuffix = mailbox.ExchangeMailboxEmailAddress.UpnSuffix;
                        var strTenantInitialDomain = mailbox.ExchangeMailboxEmailAddress.InitialDomain;


                        mailbox.InitialPassword = this.GetInitialPassword(mailbox.ResourceIdentity.UserName,
                                                                     strFirstName,
                                                                     strLastName,
                                                                     stDisplayName,
                                                                     strUpnPrefix,
                                                                     strUpnSuffix,
                                                                     strTenantInitialDomain);
                    }

                    // Each mailbox is flagged as in progress and saved before the Exchange call,
                    // so a resumed run can see where processing stopped.
                    mailbox.ProcessInprogress = 1;
                    CoreHelper.ModifyEntityState(mailbox, true);
                    scope.SaveChanges();

                    ExgAddMailboxDto exgMailboxDetails = mailbox.CastTo<ExchangeMailboxController>().ExgAddModel;
                    exgMailboxDetails.ExchangeServerId = Convert.ToInt32(inputDto.ExchangeServerId);
                    exgMailboxDetails.EntityStateId = AppSession.MainTenantEntityState.AddDetailsInProgress.GetValue();
                    exgMailboxDetails.IsBulkAdd = true;
                    exgMailboxDetails.MailboxId = mailbox.Id;
                    exgMailboxDetails.Guid = mailbox.Guid;
                    exgMailboxDetails.ResellerTenantId = mailbox.AssignedTenantId;
                    exgMailboxDetails.FirstName = mailbox.ResourceIdentity.Firstname;
                    exgMailboxDetails.LastName = mailbox.ResourceIdentity.Lastname;
                    exgMailboxDetails.OrganizationalUnit = mailbox.OrganizationalUnitPath;
                    exgMailboxDetails.QuotaSendWarning = inputDto.QuotaSendWarning;
                    exgMailboxDetails.QuotaSendReceiveWarning = inputDto.QuotaSendReceiveWarning;
                    exgMailboxDetails.QuotaSend = inputDto.QuotaSend;
                    exgMailboxDetails.QuotaSendReceive = inputDto.QuotaSendReceive;
                    // Runs as a bulk add, so a failure comes back as a PS error and is recorded as
                    // a bad result instead of throwing.
                    var addModel = this.AddExgMailbox(exgMailboxDetails, serverRoleDetails);

                    if (addModel.CommandStatus.IsPSError)
                    {
                        // The mailbox was not made: its record goes.
                        scope.Repository<CExchangeMailbox>().Delete(mailbox);
                        bulkModel.ErrorDesc += mailbox.UserPrincipalName + ": " + addModel.CommandStatus.PSErrorMessage + " ";
                        badResult.Add(
                            new ProgressResult
                            {
                                LongTaskName = LongTasks.AddBulkMailbox.GetValue(),
                                Name = LongProgressCounterName.MailboxFailedResult.GetValue(),
                                Value = addModel.CommandStatus.PSErrorMessage
                            });
                    }

                    ProgressCounter progressCounter = new ProgressCounter {BadResult = badResult};
                    reporter.SubmitProgress(counter++, Convert.ToInt32(mailbox.LongProcessTaskId));
                    // The bad-result count is reported after each mailbox alongside the overall
                    // progress.
                    reporterBadResult.SubmitProgress(badResult.Count, Convert.ToInt32(mailbox.LongProcessTaskId));
                }

                SPs.Sps.DeleteBulkAddTask(null, inputDto.PerTaskId, false).FirstOrDefault();

                bulkModel.CommandStatus.CommandCounter = mailboxes.Count;
                bulkModel.IsSuccess = badResult.Count == 0;
                scope.SaveChanges();
                return bulkModel;
            }
        }

        /// <summary>
        /// Updates the mailbox for the specified input values
        /// </summary>
        /// <param name="inputDto"> The exg Edit Bulk Mailbox Dto </param>
        /// <returns> ExgBulkMailboxDto </returns>
        public ExgBulkMailboxDto UpdateExgBulkMailbox(ExgEditBulkMailboxDto inputDto)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                ExgBulkMailboxDto bulkModel = new ExgBulkMailboxDto();
                bulkModel.CommandStatus = new CommandStatusDto();

                // the mailboxes and settings as the panel's form sends them, where no Guid names the mailboxes: all the
                // organization's (IsAllUsers) or those of ExchangeRecipients' addresses, with its mail services and sizes
                if (!inputDto.BulkMailbox.Any())
                {
                    var addresses = (inputDto.ExchangeRecipients ?? new List<ExchangeRecipientDto>()).Select(r => r.EmailAddress).ToList();
                    inputDto.BulkMailbox = new EntityCollection<CExchangeMailbox>(scope) { Filter = { m => m.OrganizationId == inputDto.OrganizationId && (inputDto.IsAllUsers || addresses.Contains(m.UserPrincipalName, StringComparer.OrdinalIgnoreCase) || addresses.Contains(m.EmailAddress, StringComparer.OrdinalIgnoreCase)) } }
                        .ToList().Select(m => new ExgMailboxDto { Guid = m.Guid }).ToList();
                    inputDto.MailboxAdvancedProperties = inputDto.MailboxAdvancedProperties ?? new UserMailboxAdvancedPropertiesDto
                    {
                        MailboxSize = inputDto.MailboxSize, ProhibitSend = inputDto.ProhibitSend, WarnAt = inputDto.WarnAt, MaxIncomingMsgSize = inputDto.MaxIncomingMsgSize, MaxOutgoingMsgSize = inputDto.MaxOutgoingMsgSize,
                        IMAP = inputDto.IMAP, POP = inputDto.POP, MAPI = inputDto.MAPI, OWA = inputDto.OWA, HideFromAddressBook = inputDto.HideFromAddressBook,
                        IsRetentionDefault = inputDto.IsRetentionDefault, RetentionDays = inputDto.RetentionDays, IsPermanentDelete = inputDto.IsPermanentDelete
                    };
                }

                var resourceFilter = new EntityCollection<CResourceResource>(scope)
                {
                    Filter = { filter => filter.ObjectGUID.WhereIn(inputDto.BulkMailbox.Select(user => user.Guid).ToList()) }
                };

                EntityCollection<CExchangeMailbox> mailboxEntityCollection = new EntityCollection<CExchangeMailbox>(scope, "vw_CExgMailbox");

                mailboxEntityCollection.Filter.Add(
                        db =>
                        db.Resource.ObjectGUID.WhereIn(resourceFilter));


                List<CExchangeMailbox> mailboxes =
                            mailboxEntityCollection.ToList();


                var progressTask = CoreHelper.GetLongProcessTask(inputDto.PerTaskId.GetValueOrDefault(0));
                progressTask.Sp.SpCLongProcessTaskRemoveLongProcess(progressTask);

                CoreHelper.CreateNewLongTaskProgress(
                    AppSession.LongTaskNames.EditBulkMailbox.GetValue(),
                    interval: inputDto.Interval);

                

                int counter = 1;

                //Atomic progress
                ProgressCounter.AtomicProgressReporter reporter =
                    new ProgressCounter.AtomicProgressReporter(value => ProgressReporter.ReportProgress(value, LongTasks.EditBulkMailbox, inputDto.PerTaskId.GetValueOrDefault(0)));

                Dictionary<string, bool?> testResult = new Dictionary<string, bool?>();

                foreach (var mailbox in mailboxes)
                {
                    ExgMailboxDto exgMailboxDetails = mailbox.CastTo<ExchangeMailboxController>().Model;

                    exgMailboxDetails.EntityStateId = AppSession.MainTenantEntityState.AddDetailsInProgress.GetValue();
                    exgMailboxDetails.MailboxAutoReplyConfiguration = inputDto.AutoReply;


                    // The display name stays unchanged when the new one is empty or equal;
                    // otherwise a numbered suffix is added, padded to the length of Start. For
                    // example, with name "Sales", Start 100, Interval 5 and counter 2, the result
                    // is "Sales-010".
                    exgMailboxDetails.ExchangeMailboxDisplayName = (inputDto.ExchangeMailboxDisplayName ==
                                                                   exgMailboxDetails.ExchangeMailboxDisplayName ||
                                                                   string.IsNullOrEmpty(
                                                                       inputDto.ExchangeMailboxDisplayName))
                                                                      ? exgMailboxDetails.ExchangeMailboxDisplayName
                                                                      : inputDto.Interval == 0
                                                                            ? "{0}-{1}".FormatWith(
                                                                                inputDto.ExchangeMailboxDisplayName,
                                                                                Convert.ToString(counter).PadLeft(
                                                                                    inputDto.Start.ToSafeString().
                                                                                        Length, '0'))
                                                                            : "{0}-{1}".FormatWith(
                                                                                inputDto.ExchangeMailboxDisplayName,
                                                                                Convert.ToString(counter*
                                                                                                 inputDto.Interval).
                                                                                    PadLeft(
                                                                                        inputDto.Start.ToSafeString().
                                                                                            Length, '0'));

                    exgMailboxDetails.MailboxAdvancedProperties = inputDto.MailboxAdvancedProperties;

                    exgMailboxDetails.MailboxGeneralProperties = inputDto.MailboxGeneralProperties;

                    exgMailboxDetails.MailboxActiveSyncPolicy = inputDto.MailboxActiveSyncPolicy;
                    // Waits 5 to 19 seconds between mailboxes, since Random.Next excludes its
                    // upper bound.
                    var seed = new Random();
                    var delay = seed.Next(5, 20);
                    System.Threading.Thread.Sleep(delay*1000);
                   
                    counter++;
                    exgMailboxDetails.Guid = mailbox.Guid;
                    var updateModel = mailbox.ExchangeServer.GetController().AddExgMailbox(exgMailboxDetails);
                    if (updateModel.CommandStatus.IsPSError == false)
                    {
                        EntityIndexHelper.LogEntityIndex(
                            updateModel.EntityId,
                            AppSession.EntityIndexAction.Create,
                            AppSession.ActionEnvironment.UI,
                            "{0}_{1}".FormatWith(updateModel.GetType().Name, updateModel.EntityId));
                    }
                    // The result key is the user name joined directly to the UPN suffix, with no
                    // "@" between them; a repeated key makes Add throw.
                    testResult.Add(mailbox.ResourceIdentity.UserName + "{0}".FormatWith(mailbox.ExchangeMailboxEmailAddress.UpnSuffix), updateModel.CommandStatus.IsPSError);
                    ProgressCounter progressCounter = new ProgressCounter();
                    // Progress is reported after the counter is incremented, so the first mailbox
                    // reports 2.
                    reporter.SubmitProgress(counter);
                }

                bulkModel.CommandStatus.CommandCounter = mailboxes.Count;
                // done when no mailbox's change was refused
                bulkModel.IsSuccess = !testResult.Values.Any(isError => isError == true);

                SPs.Sps.DeleteBulkAddTask(null, inputDto.PerTaskId, false).FirstOrDefault();

                return bulkModel;
            }
        }
        #region Private build methods

        private static string NameColumn(object item)
        {
            return null;
        }

        private static string TypeColumn(object item)
        {
            return null;
        }

        private static string ValueColumn(object item, EntityCollection<CResourceResource> resources)
        {
            return null;
        }
        #endregion
    }
}
