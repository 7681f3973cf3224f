using BRARENEX.Common.Constants;
using BRARENEX.Common.Domain;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.DataContracts;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Common.Provisioning.Dtos.Office365.ActiveDirectorySync;
using BRARENEX.Common.Provisioning.Dtos.Office365.PfMailboxes;
using BRARENEX.Common.Provisioning.Exceptions;
using BRARENEX.Common.Services;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Crud.Factory;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.O365.ActiveDirectorySync;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Setting;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction : Office365BaseTransaction, IOrganizationTransaction
    {
        /// <summary>
        /// Gets and sets the licence transations
        /// </summary>
        public ILicenseTransaction License { get; set; }

        /// <summary>
        /// Gets and sets the resource transactionss
        /// </summary>
        public IResourceTransaction ResourceTransaction { get; set; }

        /// <summary>
        /// Gets and sets the office 365 subscription transactions
        /// </summary>
        public IO365SubscriptionTransaction O365SubscriptionTransaction { get; set; }

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        /// <value>
        /// The Endpoint transaction.
        /// </value>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// Gets or sets the trigger transaction.
        /// </summary>
        /// <value>
        /// The trigger transaction.
        /// </value>
        public ITriggersTransaction Triggers { get; set; }


        /// <summary>
        /// Gets all organisations
        /// </summary>
        /// <param name="orgSearch"></param>
        /// <returns></returns>
        public OrganizationsDto GetAllOrganizations(OrganizationSearchDto orgSearch)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                var searchResults = organizationsRepo.SearchOrganizations(orgSearch);

                searchResults.organizations.ForEach(o =>
                {
                    // Organisations missing a state or city are returned unchanged.
                    if (o.State == null) return;
                    if (o.City == null) return;

                    // City is overwritten with the state's display name, but only when the state
                    // lookup succeeds.
                    var state = GetState(o.CountryID.GetValueOrDefault(), o.State);
                    if (state != null)
                    {
                        o.City = state.StateName;
                    }

                    // State is overwritten with the country name, or with an empty string when no
                    // country matches. For example State "NSW" with country 1 becomes City = the
                    // NSW state name and State = that country's name.
                    var country = GetCountry(o.CountryID.GetValueOrDefault());
                    o.State = country != null ? country.CountryName : "";
                });

                return searchResults;
            }
        }

        /// <summary>
        /// Deletes the virtual organization
        /// </summary>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public StatusDto DeleteVirtualOrganization(OrganizationDto organizationDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // find the organization to completely erase
                var org = organizationsRepo.FirstOrDefault(o => o.OrganisationID == organizationDetails.OrganizationId);
                // A missing organisation still yields Status = true, so repeated deletes do not
                // fail.
                if (org != null)
                {
                    organizationsRepo.Delete(org);

                    // save the changes in one go
                    dbContext.Save();
                }

                return new StatusDto() { Status = true };
            }
        }

        /// <summary>
        /// Checks the existence of the virtual organization
        /// </summary>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public StatusDto CheckVirtualOrganizationExistence(OrganizationDto organizationDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                var status = new StatusDto() { Status = false };

                // find the organization to check for existence
                var existingOrg = organizationsRepo.FirstOrDefault(o => o.APIUserID == organizationDetails.OwnerId && o.Name == organizationDetails.OrganizationName);
                // An existing organisation returns true before the plan is checked.
                if (existingOrg != null)
                {
                    status.Status = true;
                    return status;
                }

                // find the plan for this trust
                var planDal = planRepo.FirstOrDefault(p => p.APIUserID == organizationDetails.OwnerId && p.Name == organizationDetails.PlanName);
                // The plan must exist when the organisation does not. As a side effect, its id is
                // written back into the caller's DTO.
                if (planDal == null)
                {
                    throw new Exception(ErrorCodes.PlanNotFound);
                }

                organizationDetails.PlanId = planDal.PlanID;

                return status;
            }
        }

        /// <summary>
        /// Retrieves the organisation's AD users list
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="orgnizationName"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetOrganizationADUsers(int serverRoleId, string orgnizationName)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                #region Get users from FC DB

                // retrieve the server credentails and provision the organisation
                var organizationDetails = exchangeServerRepo.GetOrganizationRecipients(orgnizationName);
                // Without stored credentials the downstream call is skipped and an empty list is
                // returned.
                if (organizationDetails != null && organizationDetails.Credentials != null)
                {
                    organizationDetails.SyncConfig = new Common.Provisioning.DataContracts.SyncConfig()
                    {
                        IsDirSync = false
                    };

                    var result = new UsersSyncProvTransaction() { SyncEndpoint = "GetExistingUsers" }
                        .ApiClient().Post<OrganizationDto, ExchangeRecipientListDto>(organizationDetails);

                    // add the exclude flags...
                    result.users.organizationName = orgnizationName;
                    // The organisation context is copied onto the result so the caller can submit
                    // the selection back without another lookup.
                    result.users.selectedActiveDirectoryTrustId = organizationDetails.CustomSettings.ActiveDirectoryTrustID;
                    result.users.selectedOrganizationId = organizationDetails.OrganizationId;
                    result.users.serverProviderId = serverRoleId;

                    return result;
                }

                #endregion

                return new ExchangeRecipientListDto();
            }
        }

        /// <summary>
        /// Retrieves the organisation's AD groups
        /// </summary>
        /// <param name="recipientsDto"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetOrganizationADGroups(OrganizationExistingRecipientsDto recipientsDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                // get the ad user and groups list for this organisation from local database 
                if (recipientsDto.ListType == "adusers")
                {
                    var result = exchangeServerRepo.GetOrganizatonADUsersList(recipientsDto.OrganizationId, recipientsDto.ServerProviderId, recipientsDto.ActiveDirectoryTrustId);
                    return result;
                }
                else
                {
                    var result = exchangeServerRepo.GetOrganizatonADGroupsList(recipientsDto);
                    return result;
                }
            }
        }

        /// <summary>
        /// Gets the organization details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public OrganizationDto GetOrganizationDetails(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var organizationDetails = organizationsRepo.GetOrganizationDetails(organizationId);

                // Credentials are cleared before the DTO leaves this method. The two-argument
                // overload below returns them as loaded.
                organizationDetails.Credentials = null;
                return organizationDetails;
            }
        }

        /// <summary>
        /// Gets the organization details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="roleName">Name of the role.</param>
        /// <returns></returns>
        public OrganizationDto GetOrganizationDetails(int organizationId, string roleName)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var organizationDetails = organizationsRepo.GetOrganizationDetails(organizationId, roleName);

                return organizationDetails;
            }
        }
        
        /// <summary>
        /// Gets the existing organization users
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="orgnizationId"></param>
        /// <param name="activeDirectoryTrustId"></param>
        /// <returns></returns>
        public ActiveDirectoryUsersListDto GetExistingOrganizationUsers(int serverRoleId, int orgnizationId, int activeDirectoryTrustId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // retrieve the server credentails and provision the organisation
                var organizationDetailsResult = exchangeServerRepo.GetOrganizationRecipients(orgnizationId);
                var organizationDetails = organizationDetailsResult.CreationLog;

                // create a AD sync package if not already existing
                var syncPackage = exchangeServerRepo.AddUpdateActiveDirectorySyncPackage(new ActiveDirectorySyncPackage()
                {
                    ActiveDirectorySyncDomain = organizationDetails.Replace("directory.example", ""),
                    ActiveDirectorySyncDomainHash = StringHasher.Hash(organizationDetails),
                    OrganisationID = orgnizationId
                });

                // create a AD user sync request
                var syncRequest = exchangeServerRepo.AddActiveDirectorUsersSyncRequest(new ActiveDirectoryUsersSyncRequest()
                {
                    ADSyncStatus = (int)CBADSyncStatus.Sent,
                    OrganisationID = orgnizationId,
                    CreatedDate = DateTime.UtcNow,
                    ModifiedDate = DateTime.UtcNow,
                    ADSyncPackageID = syncPackage.ADSyncPackageID
                    
                });

                var syncResponse = new UsersSyncResponse() { ConnectorId = "Office365", SyncStatus = SyncStatus.Completed };

                var syncParams = new ConnectorConfigSyncProvTransaction() { SyncEndpoint = "SyncO365" }
                    .ApiClient().Post<UsersSyncResponse, UsersSyncResponse>(syncResponse);

                // update request status to executing..
                syncRequest.ADSyncStatus = (int)CBADSyncStatus.Executing;
                // The same request object is saved again so its status moves from Sent to
                // Executing before the download starts.
                exchangeServerRepo.AddActiveDirectorUsersSyncRequest(syncRequest);

                // call the Office 365 account to download the AD info
                var result = ADGraphTransaction.DownloadUsersData(syncParams);

                // proecss the AD info into the excel DTO
                var excelData = new ActiveDirectoryUsersListDto() { ServerProviderId = serverRoleId, Users = result };

                try
                {
                    // check if org is ADSYNC settings enabled
                    var x = organizationsRepo.FirstOrDefault(a => a.OrganisationID == orgnizationId);
                    // A missing flag counts as disabled, so filtering by domain is the default.
                    if (!x.IsDirSyncSettingsEnabled.GetValueOrDefault(false))
                    {
                        // each user has to be filtered against the AD domain of the organisation
                        var domainName = organizationDetails.Split('_')[1].Split('@')[1].Split('.')[0];
                        // Matching is case-insensitive. Users without a UPN are dropped.
                        result = result.Where(x1 => x1.UserPrincipalName != null && x1.UserPrincipalName.ToLower().EndsWith(domainName.ToLower())).ToList();
                    }
                }
                catch (Exception ex)
                {
                    Common.Services.LoggingService.Log(ex);
                }

                // generate the users passwords and add log entries
                var newUsers = exchangeServerRepo.GenerateADUsersList(serverRoleId, organizationDetails, result, activeDirectoryTrustId, syncResponse.SyncStatus == SyncStatus.Completed ? syncParams.Preferences.Id : 0);
                if (newUsers != null && newUsers.ExistingUsers != null)
                {
                    // new and existing users list
                    excelData.Users = result;
                    newUsers.ExistingUsers.users = excelData;

                    return newUsers.ExistingUsers;
                }

                return excelData;
            }
        }

        /// <summary>
        /// Import an organisation and its users and plans
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ImportOrganizationDto ImportOrganization(ImportOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var planRepository = DalFactory.GetRepository<IPlanRepository>(dbContext);
                var plansService = new PlansService();
                var usersService = new UsersService();
                var organizationHooks = new OrganizationHooks();

                #region Create Organization in Database

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.OrganizationName);

                // get subscription plan associated with this organisation
                var subscriptionPlan = planRepository.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.PlanName);

                if (existingOrganization == null)
                {
                    #region Add organization in database

                    // get the api user via the owner id
                    var orgOwner = apiUserRepository.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId);

                    // create an entity to save the db changes
                    var newOrgEntity = new Common.Provisioning.Dtos.Settings.OrganisationDto();
                    newOrgEntity.ActiveDirectoryTrustId = orgInfo.Organization.ActiveDirectoryTrustId;
                    newOrgEntity.APIUser = new Common.Provisioning.Dtos.Account.APIUserDto()
                    {
                        APIUserKey = Guid.NewGuid(),
                        APIUserSecret = Guid.NewGuid().ToString(),
                        ParentAPIUserID = orgOwner.ParentAPIUserID
                    };
                    newOrgEntity.City = orgInfo.Organization.City;
                    newOrgEntity.CountryID = orgInfo.Organization.CountryId;
                    newOrgEntity.Delete = false;
                    newOrgEntity.ResellerId = orgInfo.Organization.ResellerId;
                    // Server role 2 maps to Exchange version 1, role 3 to version 2, and any other
                    // role to null.
                    newOrgEntity.ExchangeVersionID = orgInfo.Organization.ServerRoleId == 2 ? 1 : orgInfo.Organization.ServerRoleId == 3 ? 2 :(int?) null;
                    newOrgEntity.Name = orgInfo.Organization.OrganizationName;
                    newOrgEntity.State = orgInfo.Organization.State;
                    newOrgEntity.Status = "Active";
                    newOrgEntity.ModifiedDate = DateTime.UtcNow;
                    // Dir sync organisations reuse the recipient management set from the imported
                    // users. Every other organisation gets a fresh one.
                    newOrgEntity.RecipientManagementSetId = serverRoleDetails.SyncConfig.IsDirSync ? orgInfo.Users.RecipientManagementSetId : Guid.NewGuid();
                    newOrgEntity.OwnerCharges = orgInfo.Organization.Customer_Charges;
                    newOrgEntity.CustomSettings = Helper.StringifyObject(new OrganizationCustomSettings()
                    {
                        ProvisionO365Groups = orgInfo.Organization.ProvisionO365Groups,
                        UseRegularAccounts = orgInfo.Organization.UseRegularAccounts,
                        WorkflowOrganizationId = orgInfo.Organization.WorkflowOrganizationId,
                        OrganizationOwnerDetails = orgInfo.Organization.OrganizationOwnerDetails,
                        ActiveDirectoryTrustId = orgInfo.Organization.ActiveDirectoryTrustId
                    });

                    // save the organization
                    orgInfo.Organization.OrganizationId = organizationsRepo.AddUpdateOrganization(newOrgEntity).OrganisationID;

                    #endregion
                }

                #endregion

                #region Upload User Passwords to Solrivel RM

                // get the provisioning center details for password uploading
                var pcDetails = GetOrganizationDetails(orgInfo.Organization);

                #endregion

                #region Organization plans

                // Plans, users and server logs are created here only for organisations that are
                // not dir synced.
                if (!serverRoleDetails.SyncConfig.IsDirSync)
                {
                    #region Create a ActiveDirectory organization

                    // retrieve complete plans information for the organization
                    var userLicenseData = organizationsRepo.SearchUserPlans(new UserPlanSearchDto()
                    {
                        PageId = 1,
                        PageSize = 99999,
                        ServerRoleId = serverRoleDetails.ServerRoleId,
                        PartnerId = orgInfo.Organization.ResellerId,
                        PlanId = subscriptionPlan.PlanID
                    }, true, 0);

                    // find the plan for this trust
                    var planDal = planRepository.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.PlanName);
                    if (planDal != null)
                    {
                        // check if the plan is initialized
                        var gpTemp = GetPlan(planDal.PlanID);
                        // A missing plan row is created with the import's PlanId, while an
                        // existing one is just flagged as initialised.
                        if (gpTemp == null || gpTemp.Initialized == false)
                        {
                            if (gpTemp == null)
                            {
                                gpTemp = new DAL.Entities.Plan();
                                gpTemp.PlanID = orgInfo.Organization.PlanId;
                            }

                            gpTemp.Initialized = true;
                            UpdateOrAddDalPlan(gpTemp);
                        }
                    }

                    #region Add plans in database

                    var startCounter = SetupNewPlans(orgInfo.Organization.OwnerId.Value, orgInfo.Organization.OrganizationId, subscriptionPlan.PlanID, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, userLicenseData.userLicenses, null);
                    NotifyPlanIsReady(subscriptionPlan.PlanID, plansService);

                    #endregion

                    #region *** Add server log entries for each added user ***

                    try
                    {
                        // Only users with both a UPN and a full name get server log entries.
                        var usersTemp = organizationHooks.GetUserPlanForImportingOrganization(orgInfo.Organization.OwnerId.Value, subscriptionPlan.PlanID)
                            .Where(x => x.UPN != null && !string.IsNullOrEmpty(x.FullName)).ToList();

                        var usersDal = new List<DAL.Entities.User>();
                        foreach (var u in usersTemp)
                        {
                            // Each user is reloaded one at a time so its ServerLogID can be
                            // updated and saved.
                            usersDal.Add(GetDalUser(u.UserID));
                        }

                        // once all users of all plans are completed... write server logs of each user
                        foreach (var u in usersDal.Where(x => x.UPN != null))
                        {
                            CreateServerLogEntryForUsers(new UserDto
                            {
                                UPN = u.UPN,
                                FullName = u.FullName,
                                Firstname = u.FirstName,
                                Lastname = u.LastName,
                                UserID = u.UserID,
                                PlanId = u.PlanID

                            }, organizationHooks, subscriptionPlan.PlanID);

                            // update the server log id relative to user now
                            u.ServerLogID = organizationHooks.GetServerLogId(subscriptionPlan.PlanID, BRARENEX.Common.ServerActionType.ADUser.ActionName(), u.UPN);
                            usersService.UpdateUserDetails(u);
                        }

                        // notify the observers with the new user addition
                        organizationHooks.NotifyObservers(subscriptionPlan.PlanID,
                            new UserAddEvent(subscriptionPlan.PlanID, usersDal), organizationHooks.OnUserAdd);

                    }
                    catch (Exception ex)
                    {
                        // tag the organization as errored
                        HandleAndLogError(ex, organizationHooks, subscriptionPlan.PlanID);
                    }

                    #endregion

                    #endregion
                }

                #endregion

                #region Organization users and groups

                #endregion

                #region Upload users password to RM

                try
                {
                    // The upload uses the provisioning details fetched before the plan work.
                    GdService.UploadUserPasswords(new UserUploadsDto()
                    {
                        Customerdomain = orgInfo.Organization.OrganizationDomain,
                        UploadType = "Adds",
                        EmailDetails = pcDetails.response,
                        Users = orgInfo.UsersToPassword
                    });
                }
                catch (ApiProcessingException ex)
                {
                    // pass this immediately to the user
                    throw ex;
                }
                catch (Exception ex)
                {
                }

                #endregion

                return orgInfo;
            }
        }

        /// <summary>
        /// Adds a virtual organization
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public OrganizationDto AddVirtualOrganization(OrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.APIUserID == orgInfo.OwnerId && x.Name == orgInfo.OrganizationName);
                if (existingOrganization != null)
                {
                    // An existing organisation is reused by owner and name, and no new record is
                    // created.
                    orgInfo.OrganizationId = existingOrganization.OrganisationID;
                }

                try
                {
                    // get license types
                    var licensePlans = organizationsRepo.GetOrganizationLicensePlans(0);

                    // re-initialise plan if it is not initialised
                    var pTemp = GetPlan(orgInfo.PlanId);
                    // A plan that is missing or not marked initialised is initialised before plans
                    // are set up.
                    if (pTemp == null || !pTemp.Initialized.GetValueOrDefault(false))
                    {
                        plansService.InitialisePlan(orgInfo.PlanId);
                    }

                    #region Add plans in database

                    var startCounter = SetupNewPlans(orgInfo.OwnerId, orgInfo.OrganizationId,
                        orgInfo.PlanId, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, 
                        licensePlans.userLicenses, null);

                    NotifyPlanIsReady(orgInfo.PlanId, plansService);

                    #endregion
                }
                catch (Exception ex)
                {
                    // tag the organization as errored
                    HandleAndLogError(ex, organizationHooks, orgInfo.PlanId);
                }

                return orgInfo;
            }
        }

        /// <summary>
        /// Deletes an Exchange organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteExchangeOrganization(OrganizationDeleteDto orgDelDto)
        {
            try
            {
                #region Task-1: Delete from Service API

                // The remote delete runs first. If it throws, the database delete below is skipped
                // and the status is false.
                using (var dbContext = UnitOfWorkScopeCreator.Create())
                {
                    var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                    #region Get organization detailsfrom organization Id

                    var orgResult = organizationsRepo.GetOrganizationDetails(orgDelDto.OrganizationId);
                    // An unknown organisation id skips the remote call but still goes through the
                    // database delete.
                    if (orgResult != null)
                    {
                        #region Get powershell connection

                        // call the server proxy api and deletes the users to from server
                        var orgDetailsDto = new OrganizationDto() { Credentials = orgResult.Credentials };

                        #endregion

                        #region Connect powershell url

                        // call the Exchange API to delete the organisation
                        var deleteOrgDetailsDto = new DeleteSyncProvTransaction() { SyncEndpoint = "DeleteExchangeOrganization" }
                            .ApiClient().Post<OrganizationDto, OrganizationDeleteResponse>(orgDetailsDto);

                        #endregion
                    }

                    #endregion
                }

                #endregion

                #region Task-2: Delete from Database

                DeleteOrganizationFromDb(orgDelDto);

                #endregion

                return new StatusDto() { Status = true };
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
            }

            return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
        }

        /// <summary>
        /// Provisions the existing SharePoint organisation and its users
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public SharePointOrganizationDto AddSharePointOrganization(SharePointOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                try
                {
                    // create organisation only if the org does not exist
                    if (orgInfo.Organization.OrganizationId == 0)
                    {
                        orgInfo.Organization.State = "NSW";
                        orgInfo.Organization.City = "Sydney";

                        // add the organisation now...
                        orgInfo.Organization = AddOrganization(orgInfo.Organization);
                    }

                    CloudUsersDto userLicenseData = null;

                    // check for plan id
                    if (orgInfo.Organization.PlanId <= 0)
                    {
                        var planDetails = CreateApiSubscriptionPlan(new ServerRoleOrganizationDto
                        {
                            OfferId = orgInfo.OfferId,
                            OfferName = orgInfo.OfferName,
                            PlanId = orgInfo.PlanId,
                            PlanName = orgInfo.PlanName,
                            OwnerId = orgInfo.Organization.OwnerId,
                            IsPerUserQuota = orgInfo.Organization.IsPerUserQuota,
                            PortionQuota = orgInfo.Organization.PortionQuota,
                            TotalQuota = orgInfo.Organization.TotalQuota,
                            OrganisationId = orgInfo.Organization.OrganizationId,
                            OrganizationName = orgInfo.Organization.Name,
                            ServerRoleId = orgInfo.ServerRoleId
                        }, serverRoleDetails.ServerRoleId);

                        orgInfo.Organization.PlanId = planDetails.PlanId;

                        #region Finding newly added plan

                        var dalOrganization = organizationsRepo.FirstOrDefault(x => x.OrganisationID == orgInfo.Organization.OrganizationId);

                        // find new plan for upload pfmailboxes
                        if (dalOrganization != null)
                        {
                            // The new plan is found by matching the organisation's API user and
                            // name.
                            var planExequery = planRepo.FindBy(p => p.APIUserID == dalOrganization.APIUserID && p.Name == dalOrganization.Name);
                            if (planExequery.Any())
                            {
                                var dalPlan = planExequery.FirstOrDefault();

                                // check if the plan is initialized
                                var planuserTemp = GetPlan(dalPlan.PlanID);
                                if (planuserTemp == null || planuserTemp.Initialized == false)
                                {
                                    if (planuserTemp == null)
                                    {
                                        planuserTemp = new DAL.Entities.Plan();
                                        planuserTemp.PlanID = dalPlan.PlanID;
                                    }

                                    planuserTemp.Initialized = true;
                                    UpdateOrAddDalPlan(planuserTemp);
                                }

                                // Observers are keyed by the found plan id, but the event carries
                                // orgInfo.PlanId.
                                organizationHooks.NotifyObservers(dalPlan.PlanID, new NewPlanForSharePointSubscriptionEvent(orgInfo.PlanId));
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // update the subcription fields
                        new SubscriptionApi().UpdateSubscriptionPlanFields(orgInfo.Organization.PlanId, serverRoleDetails.ServerRoleId, orgInfo.Organization.PortionQuota, orgInfo.Organization.TotalQuota, orgInfo.Organization.IsPerUserQuota);
                    }

                    #region Provisioning-1: Provisioning

                    userLicenseData = organizationsRepo.SearchUserPlans(new UserPlanSearchDto()
                    {
                        PageId = 1,
                        PageSize = 99999,
                        ServerRoleId = serverRoleDetails.ServerRoleId,
                        PartnerId = orgInfo.Organization.ResellerId,
                        PlanId = orgInfo.Organization.PlanId
                    }, true, 0);

                    SetupNewPlans(orgInfo.Organization.OwnerId.Value, orgInfo.Organization.OrganizationId,
                        orgInfo.Organization.PlanId, orgInfo.Organization.UseAutoMapping, serverRoleDetails.ServerRoleId,
                        userLicenseData.userLicenses, null);

                    NotifyPlanIsReady(orgInfo.Organization.PlanId, plansService);

                    #endregion
                }
                catch (Exception ex)
                {
                    // On failure the returned organisation is replaced with whatever the error
                    // handler gives back.
                    orgInfo.Organization = HandleAndLogError(ex, organizationHooks, orgInfo.Organization.PlanId);
                }

                return orgInfo;
            }
        }

        /// <summary>
        /// Deletes the share point organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteSharePointOrganization(OrganizationDeleteDto orgDelDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                try
                {
                    #region Delete from Service API
                    #region Get organization details from organization Id

                    var orgResult = organizationsRepo.GetOrganizationDetails(orgDelDto.OrganizationId);
                    if (orgResult != null)
                    {
                        #region Final proxy calls

                        // Credentials are looked up by the creation log. Without them the remote
                        // delete is skipped and only the database is cleaned.
                        var credentialDal = organizationsRepo.GetOrganizationRecipients(orgResult.CreationLog);
                        if (credentialDal != null && credentialDal.Credentials != null)
                        {
                            // call the server proxy api and deletes the users to from server
                            var orgDetailsDto = new OrganizationDto() { Credentials = credentialDal.Credentials };

                            // call the Exchange API to delete the organisation
                            var deleteOrgDetailsDto = new DeleteSyncProvTransaction() { SyncEndpoint = "DeleteSharePointOrganization" }
                                .ApiClient().Post<OrganizationDto, OrganizationDeleteResponse>(orgDetailsDto);
                        }

                        #endregion
                    }

                    // delete all the plans for this organization...
                    foreach (var p in organizationsRepo.GetAll(o => o.OrganisationID == orgDelDto.OrganizationId).SelectMany(o => o.Plans))
                    {
                        planRepo.Delete(p);
                    }

                    #endregion
                    #endregion

                    #region Delete from Database

                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                catch (Exception ex)
                {
                    LoggingService.Log(ex);
                }

                return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
            }
        }

        /// <summary>
        /// Provisions the existing skype organisation and its users
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public SkypeOrganizationDto AddSkypeOrganization(SkypeOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                try
                {
                    // create organisation only if the org does not exist
                    if (orgInfo.Organization.OrganizationId == 0)
                    {
                        // New Skype organisations get country 0 and a fixed state and city.
                        orgInfo.Organization.CountryId = 0;
                        orgInfo.Organization.State = "NSW";
                        orgInfo.Organization.City = "Sydney";

                        // add the organisation now...
                        orgInfo.Organization = AddOrganization(orgInfo.Organization);
                    }

                    // check for existing organization in the subscription plan
                    var existingOrganization = organizationsRepo.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.OrganizationName);
                    if (existingOrganization != null)
                    {
                        orgInfo.Organization.OrganizationId = existingOrganization.OrganisationID;
                    }


                    // Create new subscription plan
                    var planDetails = CreateApiSubscriptionPlan(new ServerRoleOrganizationDto
                    {
                        OfferId = orgInfo.OfferId,
                        OfferName = orgInfo.OfferName,
                        PlanId = orgInfo.PlanId,
                        PlanName = orgInfo.PlanName,
                        OwnerId = orgInfo.Organization.OwnerId,
                        IsPerUserQuota = orgInfo.IsPerUserQuota,
                        PortionQuota = orgInfo.PortionQuota,
                        TotalQuota = orgInfo.TotalQuota,
                        OrganisationId = orgInfo.Organization.OrganizationId,
                        OrganizationName = orgInfo.OrganizationName,
                        ServerRoleId = orgInfo.ServerRoleId
                    }, serverRoleDetails.ServerRoleId);

                    orgInfo.Organization.PlanId = planDetails.PlanId;

                    #region Provisioning-1: Provisioning

                    var o365OrgCustom = organizationsRepo.GetO365OrganizationDetails(orgInfo.Organization.OrganizationId, serverRoleDetails.ServerRoleId);

                    // The flag is set on the PowerShell transaction before connecting so the
                    // connection is made for Office 365.
                    PowerShellProvTrans().ProvisionO365 = true;

                    var sharepointpsurl = ConfigurationService.Get(ConfigurationService.O365PSUrl);
                    // A PowerShell URL in the server role's sync config overrides the configured
                    // default.
                    if (!string.IsNullOrEmpty(serverRoleDetails.SyncConfig.PsUrl)) sharepointpsurl = serverRoleDetails.SyncConfig.PsUrl;

                    var o365Response = PowerShellProvTrans()
                        .ConnectToPowerShell(new ConnectionRequestDto()
                        {
                            Organization = o365OrgCustom.OrganizationName,
                            Type = "o365",
                            ServiceType = "o365",
                            SessionTimeout = ConfigurationService.Get(ConfigurationService.O365PSTimeout),
                            Username = o365OrgCustom.OrganizationAdminUsername,
                            Password = o365OrgCustom.OrganizationAdminPassword,
                            PsUrl = sharepointpsurl
                        });

                    // check for organization existence
                    var Sharepointorgexists = PowerShellService.ReadFromResource<bool>("CheckSkypeOrganizationExists", new
                    {
                        OrgName = o365OrgCustom.OrganizationName
                    });

                    // The organisation context is added only when the existence check returns
                    // false.
                    if (!Sharepointorgexists)
                    {
                        LogManager.LogInfo($"Sharepoint Org Not Found -- [{o365OrgCustom.OrganizationName}]");
                        PowerShellProvTrans().AddO365OrganizationContext(o365Response, new PowerShellFeatureO365OrgDto()
                        {
                            ConnectionTransaction = o365Response,
                            DalOrganization = GetDalOrganization(orgInfo.Organization.OrganizationId),
                            NamingPolicyPrefix = "XYZ",
                            NamingPolicyType = "Prefix",
                            SetupMode = 0
                        });
                    }

                    // create the groups
                    var o365Groups = new List<MailboxGroupOrgDto>() { };

                    if (orgInfo.ModernGroups != null && orgInfo.ModernGroups.Length > 0)
                    {
                        var modernGroups = PowerShellService.ReadFromResource<ModernGroupForOrg[]>("GetModernGroups");

                        o365Groups.Add(new MailboxGroupOrgDto()
                        {
                            Name = OfficeGroup.ModernGroup,
                            SecurityGroups = orgInfo.ModernGroups.Select(g => modernGroups.SingleOrDefault(m => m.DisplayName == g.Name)).Where(g => g != null).ToList()
                        });
                    }

                    if (orgInfo.Distro4Groups != null && orgInfo.Distro4Groups.Length > 0)
                    {
                        o365Groups.Add(new MailboxGroupOrgDto()
                        {
                            Name = OfficeGroup.Distro4Group,
                            SecurityGroups = orgInfo.Distro4Groups.Select(g => new ModernGroupForOrg
                            {
                                ExternalDirectoryObjectId = g.Value
                            }).ToList()
                        });
                    }

                    // get the primary domain and apply
                    var primaryDomain = string.Empty;

                    // Get Deal by Organization ID
                    var parentDeal = organizationsRepo.GetDealByOrgId(orgInfo.Organization.OrganizationId);

                    // Domains ending in "solrivel.net" are used as they are.
                    if (orgInfo.Organization.OrganizationDomain.EndsWith("solrivel.net"))
                    {
                        primaryDomain = orgInfo.Organization.OrganizationDomain;
                    }
                    else
                    { 
                        // if Sub CSP Id is null then check if Parent CSP Id is not null, if not null then set PartnerDependsOnParent = parentPartnerId
                        var apiCall = new APIUserApi();

                        // Get SubCsp
                        var subcspInfo = apiCall.GetSubCsp(orgInfo.Organization.ResellerId.GetValueOrDefault());

                        // Get ParentCsp
                        var parentcspInfo = apiCall.GetParentCsp(subcspInfo.ParentCspID);

                        // The primary domain is chosen in this order: the deal's tenant domain,
                        // then the sub CSP domain, then the parent CSP domain, then
                        // "solrivel.net".
                        primaryDomain = !string.IsNullOrEmpty(parentDeal.MSTenantDomain) ? parentDeal.MSTenantDomain :
                                        !string.IsNullOrEmpty(subcspInfo.DomainName) ? subcspInfo.DomainName :
                                        !string.IsNullOrEmpty(parentcspInfo.DomainName) ? parentcspInfo.DomainName :
                                        "solrivel.net";
                    }

                    #region powershell code

                    var result = PowerShellProvTrans().CreateSharepointUsers(o365Response, new SharepointUsersPsDto()
                    {
                        ConnectionTransaction = o365Response,
                        DalOrganization = GetDalOrganization(orgInfo.Organization.OrganizationId),
                        PrimaryDomain = primaryDomain,
                        O365Groups = o365Groups,
                        CloudDomain = "onmicrosoft.com",
                        ProvisionOneDrive = orgInfo.Services.Select(a => { a.ServiceId = a.ServiceId.ToLower(); return a; }).Any(s => s.ServiceId == "onedrive"),
                        ProvisionSharedDocuments = orgInfo.Services.Select(a => { a.ServiceId = a.ServiceId.ToLower(); return a; }).Any(s => s.ServiceId == "sharepoint"),
                    });

                    #endregion

                    // for each user, generate the log entry now so as to provide the post-
                    // provisioning information of the users (added users count, deleted user count, etc.)
                    new OrganizationHooks().ObserveSharePointUsers(result);

                    NotifyPlanIsReady(orgInfo.Organization.PlanId, plansService);

                    #endregion
                }
                catch (Exception ex)
                {
                    orgInfo.Organization = HandleAndLogError(ex, organizationHooks, orgInfo.Organization.PlanId);
                }

                return orgInfo;
            }
        }

        /// <summary>
        /// Deletes the skype organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteSkypeOrganization(OrganizationDeleteDto orgDelDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                try
                {
                    #region Delete from Service API

                    #region Get organization details from organization Id

                    var orgResult = organizationsRepo.GetOrganizationDetails(orgDelDto.OrganizationId);
                    if (orgResult != null)
                    {
                        #region Final proxy calls

                        // Same order as the SharePoint delete: remote delete if credentials exist,
                        // then plans, then the organisation row.
                        var credentialDal = organizationsRepo.GetOrganizationRecipients(orgResult.CreationLog);
                        if (credentialDal != null && credentialDal.Credentials != null)
                        {
                            // call the server proxy api and deletes the users to from server
                            var orgDetailsDto = new OrganizationDto() { Credentials = credentialDal.Credentials };

                            // call the Exchange API to delete the organisation
                            var deleteOrgDetailsDto = new DeleteSyncProvTransaction() { SyncEndpoint = "DeleteSkypeOrganization" }
                                .ApiClient().Post<OrganizationDto, OrganizationDeleteResponse>(orgDetailsDto);
                        }

                        #endregion
                    }

                    // delete all the plans for this organization...
                    foreach (var p in organizationsRepo.GetAll(o => o.OrganisationID == orgDelDto.OrganizationId).SelectMany(o => o.Plans))
                    {
                        planRepo.Delete(p);
                    }

                    #endregion

                    #endregion

                    #region Delete from Database

                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                catch (Exception ex)
                {
                    LoggingService.Log(ex);
                }

                return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
            }
        }


        /// <summary>
        /// Import an ad organisation and its users and plans
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ActiveDirectoryOrganizationDto AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                #region Create Organization in Database

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.OrganizationName);

                if (existingOrganization == null)
                {
                    #region Add organization in database

                    // map the organisation
                    var newOrgEntity = new Common.Provisioning.Dtos.Settings.OrganisationDto()
                    {
                        ActiveDirectoryTrustId = orgInfo.Organization.ActiveDirectoryTrustId,
                        APIUser = new Common.Provisioning.Dtos.Account.APIUserDto()
                        {
                            APIUserKey = Guid.NewGuid(),
                            APIUserSecret = Guid.NewGuid().ToString(),
                        },
                        City = orgInfo.Organization.City,
                        CountryID = orgInfo.Organization.CountryId,
                        Delete = false,
                        ResellerId = orgInfo.Organization.ResellerId,
                        ExchangeVersionID = orgInfo.ServerRoleId == 2 ? 1 : orgInfo.ServerRoleId == 3 ? 2 : (int?)null,
                        Name = orgInfo.Organization.OrganizationName,
                        State = orgInfo.Organization.State,
                        Status = "Active",
                        ModifiedDate = DateTime.UtcNow,
                        RecipientManagementSetId = new Guid(orgInfo.Users.RecipientManagementSetId),
                        CustomSettings = Helper.StringifyObject(new OrganizationCustomSettings()
                        {
                            OrganizationOwnerDetails = orgInfo.OrganizationOwnerDetails
                        })
                    };

                    // get the api user via the owner id
                    var orgOwner = apiUserRepository.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId);
                    // Unlike the import path, a missing owner is tolerated here and the parent id
                    // is just left unset.
                    if(orgOwner != null)
                    {
                        newOrgEntity.APIUser.ParentAPIUserID = orgOwner.ParentAPIUserID;
                    }

                    // save the organization
                    orgInfo.Organization.OrganizationId = organizationsRepo.AddUpdateOrganization(newOrgEntity).OrganisationID;

                    #endregion
                }
                else
                {
                    orgInfo.Organization.OrganizationId = existingOrganization.OrganisationID;

                    // On an existing organisation, only the RM set and the policy for the server
                    // role are updated. Any failure is ignored.
                    try
                    {
                        // organization already exists - only update the RM policy id
                        existingOrganization.RecipientManagementSetId = new Guid(orgInfo.Users.RecipientManagementSetId);

                        switch (serverRoleDetails.ServerRoleId)
                        {
                            // Role 2 stores a retention policy, role 3 a Skype policy and role 4 a
                            // site id, all from MailboxPolicyId.
                            case 2:
                                existingOrganization.RetentionPolicyId = orgInfo.Organization.MailboxPolicyId;
                                break;
                            case 3:
                                existingOrganization.SkypePolicyId = orgInfo.Organization.MailboxPolicyId;
                                break;
                            case 4:
                                existingOrganization.SiteId = orgInfo.Organization.MailboxPolicyId;
                                break;
                        }

                        // update the organisation id
                        organizationsRepo.AddUpdateOrganization(existingOrganization);
                    }
                    catch(Exception)
                    {
                        // unable to update retention policy :(
                    }
                }

                #endregion

                #region Organization plans

                // Dir sync organisations point to themselves as the AD organisation and get plans.
                // The other branch creates a second organisation record.
                if (serverRoleDetails.SyncConfig.IsDirSync)
                {
                    #region self-reference to this org to this ad 

                    orgInfo.ActiveDirectoryOrganizationId = orgInfo.Organization.OrganizationId;

                    #endregion

                    #region Create a externally managed (Dir Sync) organization

                    // uodate the recipient management instance now..
                    var result = new MailboxSyncProvTransaction() { SyncEndpoint = "SetExchangeRecipientManagement" }
                        .ApiClient().Post<ActiveDirectoryOrganizationDto, ActiveDirectoryOrganizationDto>(orgInfo);

                    // retrieve complete plans information for the organization
                    var userLicenseData = organizationsRepo.SearchUserPlans(new UserPlanSearchDto()
                    {
                        PageId = 1,
                        PageSize = 99999,
                        ServerRoleId = serverRoleDetails.ServerRoleId,
                        PartnerId = orgInfo.Organization.ResellerId,
                        PlanId = orgInfo.PlanId
                    }, true, 0);

                    // find the plan for this trust
                    var planDal = GetPlan(orgInfo.PlanId);

                    if (planDal != null)
                    {
                        // check if the plan is initialized
                        if (planDal == null || planDal.Initialized == false)
                        {
                            if (planDal == null)
                            {
                                planDal = new DAL.Entities.Plan();
                                planDal.PlanID = orgInfo.PlanId;
                            }

                            planDal.Initialized = true;
                            UpdateOrAddDalPlan(planDal);
                        }
                    }

                    #region Add plans in database

                    // get the add-ons...for exchange
                    var additionalFeatures = new List<Provisioning.DataContracts.Platform>() { };
                    // Only role 2 gets the archive, encryption and public folder add-ons.
                    if (serverRoleDetails.ServerRoleId == 2)
                    {
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangemailarchive" });
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangeencryption" });
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangepublicfolder" });
                    }

                    var startCounter = SetupNewPlans(orgInfo.Organization.OwnerId.Value, orgInfo.Organization.OrganizationId, orgInfo.PlanId, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, userLicenseData.userLicenses, additionalFeatures);
                    NotifyPlanIsReady(orgInfo.PlanId, plansService);

                    #endregion

                    #endregion
                }
                else
                {
                    #region Create an in-house managed organization

                    // create an entity to save the db changes
                    // save the organization
                    orgInfo.ActiveDirectoryOrganizationId = organizationsRepo.AddUpdateOrganization(new Common.Provisioning.Dtos.Settings.OrganisationDto()
                    {
                        ActiveDirectoryTrustId = orgInfo.Organization.ActiveDirectoryTrustId,
                        City = orgInfo.Organization.City,
                        CountryID = orgInfo.Organization.CountryId,
                        Delete = false,
                        ResellerId = orgInfo.Organization.ResellerId,
                        ExchangeVersionID = orgInfo.ServerRoleId == 2 ? 1 : orgInfo.ServerRoleId == 3 ? 2 : (int?)null,
                        Name = orgInfo.Organization.OrganizationName,
                        State = orgInfo.Organization.State,
                        Status = "Active",
                        ModifiedDate = DateTime.UtcNow,
                        RecipientManagementSetId = Guid.NewGuid()
                    }).OrganisationID;

                    // find the plan for this trust
                    var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);
                    var planDal = planRepo.FirstOrDefault(x => x.APIUserID == orgInfo.Organization.OwnerId && x.Name == orgInfo.Organization.PlanName);

                    #endregion
                }
                #endregion

                return orgInfo;
            }
        }

        /// <summary>
        /// Import an active directory sub organisation and its users and plans
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ActiveDirectorySubOrganizationDto AddActiveDirectorySubOrganization(ActiveDirectorySubOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                #region Create Organization in Database

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.APIUserID == orgInfo.OwnerId && x.Name == orgInfo.OrganizationName);
                if (existingOrganization == null)
                {
                    #region Add organization in database

                    // get the api user via the owner id
                    var orgOwner = apiUserRepository.FirstOrDefault(x => x.APIUserID == orgInfo.OwnerId);

                    // create an entity to save the db changes
                    // save the organization
                    var org = organizationsRepo.AddUpdateOrganization(new Common.Provisioning.Dtos.Settings.OrganisationDto()
                    {
                        ActiveDirectoryTrustId = orgInfo.ActiveDirectoryTrustId,
                        APIUser = new Common.Provisioning.Dtos.Account.APIUserDto()
                        {
                            APIUserKey = Guid.NewGuid(),
                            APIUserSecret = Guid.NewGuid().ToString(),
                            ParentAPIUserID = orgOwner.ParentAPIUserID
                        },
                        City = orgInfo.City,
                        CountryID = orgInfo.CountryId,
                        Delete = false,
                        ResellerId = orgInfo.ResellerId,
                        ExchangeVersionID = serverRoleDetails.ServerRoleId == 2 ? 1 : serverRoleDetails.ServerRoleId == 3 ? 2 : (int?)null,
                        Name = orgInfo.OrganizationName,
                        State = orgInfo.State,
                        Status = "Active",
                        ModifiedDate = DateTime.UtcNow,
                        RecipientManagementSetId = new Guid(orgInfo.RecipientManagementSetId)
                    });

                    orgInfo.OrganizationId = org.OrganisationID;

                    #endregion
                }
                else
                {
                    orgInfo.OrganizationId = existingOrganization.OrganisationID;

                    try
                    {
                        // organization already exists - only update the RM policy id
                        existingOrganization.RecipientManagementSetId = new Guid(orgInfo.RecipientManagementSetId);

                        switch (serverRoleDetails.ServerRoleId)
                        {
                            case 2:
                                existingOrganization.RetentionPolicyId = orgInfo.MailboxPolicyId;
                                break;
                            case 3:
                                existingOrganization.SkypePolicyId = orgInfo.MailboxPolicyId;
                                break;
                            case 4:
                                existingOrganization.SiteId = orgInfo.MailboxPolicyId;
                                break;
                        }

                        // update the organisation id
                        organizationsRepo.AddUpdateOrganization(existingOrganization);
                    }
                    catch (Exception)
                    {
                        // unable to update retention policy :(
                    }
                }

                #endregion

                #region Organization plans

                #region Create an in-house managed organization

                // uodate the recipient management instance now..
                var result = new MailboxSyncProvTransaction() { SyncEndpoint = "SetExchangeRecipientManagement" }
                    .ApiClient().Post<ActiveDirectorySubOrganizationDto, ActiveDirectorySubOrganizationDto>(orgInfo);

                // retrieve complete plans information for the organization
                var userLicenseData = organizationsRepo.SearchUserPlans(new UserPlanSearchDto()
                {
                    PageId = 1,
                    PageSize = 99999,
                    ServerRoleId = serverRoleDetails.ServerRoleId,
                    PartnerId = orgInfo.ResellerId,
                    PlanId = orgInfo.PlanId
                }, true, 0);

                // find the plan for this trust
                var planDal = GetPlan(orgInfo.PlanId);

                if (planDal != null)
                {
                    // check if the plan is initialized
                    if (planDal == null || planDal.Initialized == false)
                    {
                        if (planDal == null)
                        {
                            planDal = new DAL.Entities.Plan();
                            planDal.PlanID = orgInfo.PlanId;
                        }

                        planDal.Initialized = true;
                        UpdateOrAddDalPlan(planDal);
                    }
                }

                #region Add plans in database

                var startCounter = SetupNewPlans(orgInfo.OwnerId.Value, orgInfo.OrganizationId, 
                    orgInfo.PlanId, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, 
                    userLicenseData.userLicenses, null);

                NotifyPlanIsReady(orgInfo.PlanId, plansService);

                #endregion

                #endregion

                #endregion

                return orgInfo;
            }
        }

        /// <summary>
        /// Transfers the ownership of an office 365 organization to a partner
        /// </summary>
        /// <param name="newOwnerId"></param>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public TransferO365OrganizationResponseDto TransferO365Organization(int newOwnerId, O365OrganizationDto organizationDetails)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var orgDb = organizationsRepo.FirstOrDefault(o => o.OrganisationID == organizationDetails.OrganizationId);

                #region Change Ownership in MySQL
                // A newOwnerId of 0, or one equal to the current owner, skips the transfer and
                // reports success.
                if (newOwnerId != 0 && orgDb.APIUserID != newOwnerId)
                {
                    // get userlicence data for the new user
                    var userLicenseData = organizationDetails.UsersLicenses;
                    // With no licences supplied, they are rebuilt from stored plans. The key is
                    // the SKU GUID and the value is the serialised service plans.
                    if (userLicenseData == null || userLicenseData.Count == 0)
                    {
                        var planList = organizationsRepo.GetSubscriptionPlanSkuIds(organizationDetails.OrganizationId);
                        userLicenseData = new Common.Provisioning.DataContracts.CloudLicences() { };
                        foreach (var plan in planList)
                        {
                            var plannedLicense = new License();
                            plannedLicense.SkuId = new Guid(plan.Key);
                            plannedLicense.Services = BRARENEX.Common.Helpers.Helper.ParseObjectFromString<Common.Provisioning.DataContracts.CloudLicenceServicePlans>(plan.Value);
                            userLicenseData.Add(plannedLicense);
                        }
                    }

                    // transfer the org and its plans to the new owner
                    organizationsRepo.TransferOrganizationAndPlansToNewOwner(organizationDetails.OrganizationId, newOwnerId);

                    // get the new user
                    var newOwner = apiUserRepository.FirstOrDefault(x => x.APIUserID == newOwnerId);

                    // verify and try to enable the service plans for the new owner
                    try
                    {
                        APIUserApi apiUser = new APIUserApi();
                        CloudAccountTransaction tran = new CloudAccountTransaction();

                        // get the new user's details
                        var u = new BRARENEX.Provisioning.Endpoints.Providers.Office365.Client().GetCredentialsUserDetails(new BRARENEX.Provisioning.Endpoints.Providers.Office365.AccountCredentialsDto()
                        {
                            Username = "service.account@tenant.example",
                            Password = "<password>"
                        });

                        // get the cloud user's licences
                        var userLicence = tran.GetCloudUserTenantDetails(u);
                        

                        // enable the service plans where it is not already enabled
                        var newUserLicence = tran.EnableCloudLicenses(new Common.Provisioning.DataContracts.CloudLicenceAssignment()
                        {
                            Username = newOwner.Username,
                            ServicePlans = userLicenseData,
                            Password = newOwner.Password
                        });

                        // get the plans 
                        foreach (var l in userLicenseData)
                        {
                            // Single throws unless the SKU appears exactly once. That throw
                            // triggers the rollback.
                            var originalSkuPlan = userLicence.Single(x => x.SkuId == l.SkuId.ToString());
                            string originalPlanList = null;

                            // get the original plan list
                            if (string.IsNullOrEmpty(BRARENEX.Common.Helpers.Helper.StringifyObject(originalSkuPlan.Services)))
                            {
                                originalPlanList = newUserLicence.Single(x => x.SkuId == l.SkuId.ToString()).AvailablePlans;
                            }
                            else
                            {
                                // continue with old plans
                                originalPlanList = originalSkuPlan.AvailablePlans;
                            }

                            // -------------------------------------------------------------------
                            // NOTE: datajob consideration
                            //      for user invisibility. Service plans which were available before
                            //      the owner transfer must be removed from the licence object, else 
                            //      the downstream API will attempt to activate an inactive plan again
                            // -------------------------------------------------------------------
                            // remove service plans which are not in the original service plans available
                            l.Services.RemoveAll(ys => !originalPlanList.Split('|').Any(z => z == ys.ServicePlanId.ToString()));
                        }
                        
                        // change the license options
                        BRARENEX.Common.Provisioning.DataContracts.CloudAccountResponse resp = tran.SetUserLicenses(
                            new Common.Provisioning.DataContracts.CloudAccountLicenseOperations() {
                                LicensePlans =userLicenseData, LicensesRequest = new Common.Provisioning.DataContracts.LicensesDataRequest()
                                {
                                    UPN = u.Items[0].UserPrincipalName,
                                    MsolPassword = newOwner.Password
                                }
                            });

                        // change the license options
                        BRARENEX.Common.Provisioning.DataContracts.CloudAccountResponse resp1 = tran.SetUserLicenses(
                            new Common.Provisioning.DataContracts.CloudAccountLicenseOperations() {
                                LicensePlans =userLicenseData, LicensesRequest = new Common.Provisioning.DataContracts.LicensesDataRequest()
                                {
                                    UPN = u.Items[0].UserPrincipalName,
                                    MsolPassword = "<password>"
                                }
                            });


                        

                    }
                    catch(Exception ex)
                    {
                        // transfer was not successfully in the cloud
                        Common.Services.LoggingService.Log(ex);

                        // get the original owner
                        var owner = apiUserRepository.FirstOrDefault(x => x.APIUserID == orgDb.APIUserID);

                        // re-transfer the org and its plans to the original owner
                        organizationsRepo.TransferOrganizationAndPlansToNewOwner(organizationDetails.OrganizationId, owner.APIUserID);

                        // The rollback response has Status true but carries an error code and the
                        // original owner's contact details.
                        return new TransferO365OrganizationResponseDto()
                        {
                            Status = new StatusDto() {
                                ErrorCode = ErrorCodes.InsufficientAzureNucPermissionError,
                                Message = $"{owner.APIUser2.Email}: { owner.APIUser2.FirstName} {owner.APIUser2.LastName}", Status = true
                            },
                            NewOwnerDetails = newOwner
                        };
                    }

                    // update cloud details of the user - FC
                    organizationsRepo.UpdateCloudDetailsOfFCUser(orgDb.Name, orgDb.Password, newOwner.ExpertCloudUsername, newOwner.ExpertCloudPassword, newOwnerId);
                }
                #endregion

                return new TransferO365OrganizationResponseDto() { Status = new StatusDto() { Message = "", Status = true }, NewOwnerDetails = null };
            }
        }

        /// <summary>
        /// Deletes an active directory organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteActiveDirectoryOrganization(OrganizationDeleteDto orgDelDto)
        {
            try
            {
                #region Task-1: Delete from Service API
                using (var dbContext = UnitOfWorkScopeCreator.Create())
                {
                    var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                    var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                    StatusDto result = new StatusDto() { Status = false };

                    #region Get organization detailsfrom organization Id

                    var orgResult = organizationsRepo.GetOrganizationDetails(orgDelDto.OrganizationId);
                    if (orgResult != null)
                    {
                        #region  final proxy calls

                        var credentialDal = organizationsRepo.GetOrganizationRecipients(orgResult.CreationLog);
                        if (credentialDal != null && credentialDal.Credentials != null)
                        {
                            #region Delete organization

                            // call the server proxy api and deletes the organisation
                            var orgDetailsDto = new OrganizationDto() { Credentials = credentialDal.Credentials };

                            // call the Exchange API to delete the organisation
                            var deleteOrgDetailsDto = new DeleteSyncProvTransaction() { SyncEndpoint = "DeleteExchangeOrganization" }
                            .ApiClient().Post<OrganizationDto, OrganizationDeleteResponse>(orgDetailsDto);
                            #endregion
                        }
                        #endregion
                    }

                    #endregion

                    #region Task-2: Delete from Database

                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
            }

            return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
        }

        /// <summary>
        /// Retrieves the Office 365 organisations for this server proxy
        /// </summary>
        /// <param name="orgSearch"></param>
        /// <returns></returns>
        public O365OrganizationsDto GetAllO365Organizations(O365OrganizationSearchDto orgSearch)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.SearchO365Organizations(orgSearch, orgSearch.ServerRoleId);
            }
        }

        /// <summary>
        /// Gets an office 365 organisations DETAILS
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public O365OrganizationDto GetOffice365OrganizationDetails(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var pfMailboxRepo = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);

                // build the query to serach the organisations
                var organization = organizationsRepo.Get(o => o.OrganisationID == organizationId);
                var organizationDetails = organizationsRepo.GetO365OrganizationDetails(organizationId);
                string planProgress;

                var orgPlans = organizationsRepo.GetAllPlanOrganizations(organizationId);

                var pfAssignedMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderMataMailboxesCount(organizationId);
                var pfPendingMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderAvailableMataMailboxesCount(organizationId);
                var pfBillingMailboxesCount = pfMailboxRepo.GetOrganizationPublicFolderMpMailboxesCount(organizationId);

                // consider plan progress
                if (!organization.Plans.Any())
                {
                    planProgress = "Not Ready";
                }
                else
                {
                    if (organization.Plans.Any(x => x.Initialized == false))
                    {
                        planProgress = "Not Ready";
                    }
                    else
                    {
                        if (organization.Plans.Any(x => x.IsPreviewing == true && x.Initialized == true))
                        {
                            planProgress = "SubscriptionSetup";
                        }
                        else
                        {
                            if (orgPlans.Any(x => x.LastLogAction == CBMSActions.Provisioning && (new[] { "InProgress", "Executing" }).Contains(x.LastLogStatus)))
                            {
                                planProgress = "Subscription Sync";
                            }
                            else
                            {
                                planProgress = "Normal";
                            }
                        }
                    }
                }


                // The repository result is replaced here. Only its quota, name, domain, user and
                // sync fields are carried over.
                organizationDetails = new O365OrganizationDto()
                {
                    ChargesByCsp = organization.OwnerCharges,
                    AssignedMailboxesCount = pfAssignedMailboxesCount,
                    PendingMailboxesCount = pfPendingMailboxesCount,
                    BillingMailboxesCount = pfBillingMailboxesCount,
                    MailboxesFreePortion = organizationDetails.MailboxesFreePortion.GetValueOrDefault(0),
                    MailboxesQuotaLimit = organizationDetails.MailboxesQuotaLimit.GetValueOrDefault(0),
                    Organization = new OrganizationDto()
                    {
                        OrganizationName = organizationDetails.Name,
                        OrganizationDomain = organizationDetails.ADName,
                        NumberOfUsers = organizationDetails.NumberOfUsers,
                        DirSyncEnabled = organizationDetails.DirSyncEnabled.GetValueOrDefault(false),
                        OrganizationApiId = organizationDetails.APIUserID.GetValueOrDefault(),
                        PasswordNeverExpires = organizationsRepo.GetOrganizationPreference(organizationDetails.OrganizationId).PasswordNeverExpires.GetValueOrDefault(false),
                        IsPlanSetupComplete = planProgress == "Normal" || planProgress == "Pending Service Offer Assignment",
                        PlanProgress = planProgress,
                        NumberOfSubscriptions = organization.TotalQuota ?? 0,
                        IsPerUserQuota = organization.IsPerUserQuota.GetValueOrDefault(false),
                        Settings = new OrganizationSettingsDto() {
                            RequestOneDriveUrl = organization.RequestOneDriveUrl,
                            O365OrganizationPortalDomain = organization.O365OrganizationPortalDomain,
                            EndPoint = new EndpointSettingsDto() {
                                CanUpdateEndpointEnabledVariables = organization.CanUpdateEndpointEnabledVariables
                            }
                        }
                    }
                };

                return organizationDetails;
            }
        }

        /// <summary>
        /// Deletes an office 365 organization
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        public StatusDto DeleteOffice365Organization(int organizationId, int apiUserId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var pfMailboxRepository = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);

                var orgToDelete = organizationsRepo.FirstOrDefault(o => o.OrganisationID == organizationId);
                if (orgToDelete != null)
                {
                    // Failures in the remote and tenant cleanup are logged, and the database
                    // delete still runs.
                    try
                    {
                        pfMailboxRepository.DeleteOrganizationPublicFolderMataMailboxes(organizationId);

                        // delete the mailboxvalidatorLogActionDal if not already deleted
                        organizationsRepo.DeleteOrganizationMailboxValidatorLogAction(new MailboxValidatorLogAction()
                        {
                            TenantId = orgToDelete.APIUserID.GetValueOrDefault(),
                            OrganisationId = organizationId,
                            SubscriptionId = organizationId,
                            RequestedFeatures = new[] { CBMSActions.Deleting },
                            ServerRoleId = 6
                        });

                        #region Task-1: Delete from Service API
                        // check to desible sharepoint tenantics
                        organizationsRepo.DeleteOrganizationExchangeMailOnMicrosoftTenant(new SharepointAddExchangeMailOnMicrosoftDtoO365
                        {
                            organizationName = orgToDelete.Name,
                            StorageMaximumResourceStorage = orgToDelete.DiskRetentionQuota ?? 5,
                            SharingCapability = (EnumSharingCapabilities?)orgToDelete.SharingCapabilities ?? EnumSharingCapabilities.ExistingExternalUserSharingOnly
                        });

                        // delete the organisation from the API client +++ but make sure 
                        // to do that only if the organisation does not have any more plans...
                        organizationsRepo.DeleteOrganization(new OrganizationDeleteDto()
                        {
                            OrganizationId = organizationId,
                            OOrganizationId = 0,
                            MailboxIds = null,
                            Skip = false
                        });
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Log(ex);
                    }
                    #region Task-2: Delete from Database

                    return DeleteOrganizationFromDb(new OrganizationDeleteDto()
                    {
                        OrganizationId = organizationId,
                        OOrganizationId = apiUserId,
                        MailboxIds = null,
                        Skip = false,
                        ServerRoleId = 6
                    });

                    #endregion
                }

                return new StatusDto() { Status = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
            }
        }

        /// <summary>
        /// Gets an office 365 organisations DETAILS
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public O365OrganizationDto GetO365OrganizationDetails(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.GetO365OrganizationDetails(organizationId);
            }
        }

        /// <summary>
        /// Checks the connection to the office 365
        /// </summary>
        /// <param name="serverIp"></param>
        /// <param name="serverDetails"></param>
        /// <returns></returns>
        public StatusDto CheckOffice365Connectivity(string serverIp, Office365ServerRole serverDetails)
        {
            PSConnParams psParams = JsonConvert.DeserializeObject<PSConnParams>(serverDetails.PsConnParams);
            // The PowerShell password is taken from the CSV connectivity field rather than the
            // stored parameters.
            psParams.Passwd = serverDetails.CsvConnectivityInformation;
            StatusDto results = null;

            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // test the connection now now...
                results = organizationsRepo.CheckO365Connectivity(psParams, serverDetails.PsConnUrl);

                // Either way a fresh status is returned. Only the error code from the check
                // survives on failure.
                if (!results.Status)
                {
                    results = new StatusDto() { Status = false, ErrorCode = results.ErrorCode, Message = "Unable to connect to Office 365" };
                }
                else
                {
                    results = new StatusDto() { Status = true, ErrorCode = "0", Message = "Successfully connected to Office 365" };
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the office 365 offers.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public Office365OffersDto GetOffice365Offers(string category, int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.SearchO365Offers(category, serverRoleId);
            }
        }

        /// <summary>
        /// Adds the or update office 365 offers.
        /// </summary>
        /// <param name="offersList">The offers list.</param>
        /// <returns></returns>
        public Office365OfferDto AddUpdateOffice365Offers(Office365OffersDto offersList)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var newOffersList = new Office365OffersDto();

                // check for default offers
                var defaultOffer = organizationsRepo.FirstOrDefault(o => o.IsDefault == true);
                // Offers are processed only if at least one is flagged latest. Otherwise the list
                // stays empty and First below throws.
                if (offersList.Any(o => o.IsLatest == true))
                {
                    // loop through each of the offer and update their categories
                    foreach (var o in offersList)
                    {
                        // get existing offer
                        var existingOffer = organizationsRepo.FirstOrDefault(a => a.OfferIdentifier == o.OfferIdentifier && a.ServerRoleId == o.ServerRoleId);
                        if (existingOffer == null)
                        {
                            // add new..
                            o.OfferIdentifier = System.Guid.NewGuid().ToString();

                            var response = organizationsRepo.AddUpdateOffice365Offer(o);

                            newOffersList.Add(new Office365OfferDto()
                            {
                                OfferId = response.EnrollmentSkuId,
                                OfferIdentifier = (o.Category == "Business" || o.Category == "Enterprise") ? response.BusinessOfferID : response.OfferIdentifier,
                                OfferName = response.OfferName
                            });
                        }
                        else
                        {
                            // Existing offers are recategorised as Business if latest, else
                            // Enterprise.
                            existingOffer.Category = o.IsLatest ? "Business" : "Enterprise";
                            organizationsRepo.AddUpdateOffice365Offer(existingOffer);

                            newOffersList.Add(new Office365OfferDto()
                            {
                                OfferId = existingOffer.EnrollmentSkuId,
                                OfferIdentifier = (o.Category == "Business" || o.Category == "Enterprise") ? existingOffer.BusinessOfferID : existingOffer.OfferIdentifier,
                                OfferName = existingOffer.OfferName
                            });
                        }
                    }
                }

                // return the default offer/first of the response list
                return newOffersList.Where(a => defaultOffer != null && a.OfferIdentifier == defaultOffer.OfferIdentifier).FirstOrDefault() ?? newOffersList.First();
            }
        }

        /// <summary>
        /// Updates the offers billing cycle.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public StatusDto UpdateOffersBillingCycle(string category, int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                return organizationsRepo.UpdateO365OffersBillingCycle(category, serverRoleId);
            }
        }

        /// <summary>
        /// Deletes the office 365 offers.
        /// </summary>
        /// <param name="offerId">The offer identifier.</param>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public StatusDto DeleteOffice365Offers(string offerId, int ownerId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // get the team offer id
                var offerDetails = organizationsRepo.GetOffice365OfferById(offerId, ownerId);
                var response = organizationsRepo.DeleteOffice365Offers(offerDetails.OfferIdentifier);

                // finally, also delete from solrivel
                new SubscriptionApi().DeleteOffers(offerDetails.ServerRoleId, offerDetails.OfferIdentifier);

                return new StatusDto() { Status = true };
            }
        }

        /// <summary>
        /// Gets all office 365 customers
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365CustomerListDto GetAllO365Customers(GetO365CustomerDto customerDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                O365CustomerListDto allOrganizations = new O365CustomerListDto() { };


                // With a name, the search runs locally on role 6. Without one, the customer is
                // looked up live, and failures leave the list empty.
                if (!string.IsNullOrEmpty(customerDto.OrganizationName))
                {
                    // PAGE
                    {
                        allOrganizations =
                            organizationsRepo.SearchO365Organizations(new SharepointOrganizationSearchDto()
                            {
                                PageId = customerDto.PageId,
                                PageSize = customerDto.PageSize,
                                OrganizationName = customerDto.OrganizationName
                            }, 6);
                    }
                }
                else
                {
                    var o365OrganizationTransaction = new CloudOrganizationTransaction();
                    try
                    {
                        var customer = o365OrganizationTransaction.CheckO365OrganizationDetails(new O365OrganizationPDto()
                        {
                            CustomerId = customerDto.CustomerId,
                            CustomerDomainName = customerDto.CustomerName,
                            AdminUsername = string.Empty,
                            AdminPassword = string.Empty
                        });

                        allOrganizations.Add(new O365CustomerDto()
                        {
                            CustomerName = customer.DisplayName,
                            CustomerDomainName = customer.MsolDirSyncConfig && customer.CloudDomains.Where(c => c.IsDefault == true).FirstOrDefault() != null ? customer.CloudDomains.Where(c => c.IsDefault == true).FirstOrDefault().Domain : customer.DisplayName,
                            CountryId = MapCountryCode(customer.CountryLetterCode),
                            LicensesOnHide = false,
                            CustomerId = customer.ObjectId
                        });

                        // add to observer for this AsmCustomerId
                        var observer = new ProvisioningHelperService(ConfigurationService.Get("DefaultPlanForO365ObserverId").ToInt32());
                        observer.GenerateMicrosoftProvisioningEvent(new NotificationRegistration() { NotificationType = NotificationType.PartnerGetCustomers }, customer);
                    }
                    catch (Exception)
                    {
                        // Silence should be adopted as the UX can see this 
                        // silent exception and can display accordingly...
                    }
                }


                return allOrganizations;
            }
        }

        /// <summary>
        /// Import an office365 customer
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365OrganizationDto ImportO365Customers(O365CustomerDto customerDto)
        {
            // get Domain and Country Letter
            var replaceCountryCode = ConfigurationService.Get("ReplaceCountryCode" + customerDto.CountryId, string.Empty);
            // The country-specific fragment configured for this country is removed from the
            // domain. With no setting, the domain is left as is.
            customerDto.CustomerDomainName = customerDto.CustomerDomainName.Replace(replaceCountryCode, string.Empty);

            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var o365OrganizationTransaction = new CloudOrganizationTransaction();
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                var organization = organizationsRepo.FirstOrDefault(a => a.OrganisationID == customerDto.OrganizationInfo.OrganizationId);

                // get the dir sync payload
                var dirsyncInfo = new CloudDirectorySyncDto() { };

                // A failed dir sync lookup is ignored, and the empty payload is used below.
                try
                {
                    // get the dir sync payload
                    dirsyncInfo = organizationsRepo.RetrieveDirSyncInformation(customerDto.CustomerId, false, organization.Organisation2.APIUserID);
                }
                catch (Exception ex)
                {
                    // unable to refresh the credentials... 
                    // no impact for now
                }

                // get the sku and azure groups
                var aRes = dirsyncInfo.LinkedCloudSubscriptions[0].AllSkus.FirstOrDefault(a => a.SkuId.ToString().ToLower().StartsWith("be9f04ed-"));

                // get all user details
                var allCloudUsers = organizationsRepo.GetCloudUserTenantDetails(aRes.SubscribedServicePlans, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription);

                // now onwards, create organisation and licences
                var createDto = MapCustomerToOrgDto(customerDto);
                SubscribedServicePlan[] allPlans;

                try
                {
                    allPlans = organizationsRepo.CreateOrganization(createDto, dirsyncInfo, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription);
                }
                catch (ApiProcessingException ex)
                {
                    // If the organisation already exists, its plans are attached and the method
                    // returns early, without notifying observers.
                    if (ex.Message == CloudOrganizationTransaction.ErrorOrganizationExists)
                    {
                        // add existing plans
                        allPlans = organizationsRepo.AddExistingPlansToOrganisation(createDto.OrganizationId, dirsyncInfo, customerDto.OrganizationInfo.Service, customerDto.OrganizationInfo.Subscription, true);

                        return new O365OrganizationDto() { OrganizationId = createDto.OrganizationId };
                    }
                    else
                    {
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                var organizationID = createDto.OrganizationId;

                organizationHooks.NotifyObservers(customerDto.PlanId, new CopiedProvisioningEvent(customerDto.PlanId, dirsyncInfo, allCloudUsers, null, false, allPlans));

                var org = organizationsRepo.FirstOrDefault(n => n.OrganisationID == organizationID);

                return new O365OrganizationDto()
                {
                    OrganizationId = org.OrganisationID,
                    Organization = new OrganizationDto()
                    {
                        OrganizationName = org.Name,
                        OrganizationDomain = org.OrganizationDomain,
                        OwnerId = org.APIUserID,
                        PlanId = customerDto.PlanId
                    },
                    AssignedMailboxesCount = 0
                };
            }
        }

        /// <summary>
        /// Retrieves the organisation's ActiveSync policy
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public ActiveSyncPoliciesDto GetOrganizationAllActiveSyncPolicies(int organizationId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                #region Get users from FC DB

                // retrieve the server credentails and provision the organisation
                var organizationDetails = exchangeServerRepo.GetOrganizationRecipients(organizationId);
                organizationDetails.SyncConfig = new Common.Provisioning.DataContracts.SyncConfig()
                {
                    IsDirSync = false
                };

                // call the downstream server to get the AD users data for the organisation
                return new UsersSyncProvTransaction() { SyncEndpoint = "GetMailboxPolicies" }
                    .ApiClient().Post<OrganizationDto, ActiveSyncPoliciesDto>(organizationDetails);

                #endregion
            }
        }

        /// <summary>
        /// Retrieves the Office 365 organisations PFMAILBOXES for this server proxy
        /// </summary>
        /// <param name="o365PfMailboxSearchDto"></param>
        /// <returns></returns>
        public ExchangePfMailboxesDto GetAllOffice365OrganizationPfMailboxes(Office365PfMailboxSearchDto o365PfMailboxSearchDto)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var pfMailboxRepo = DalFactory.GetRepository<IPfMailboxRepository>(dbContext);
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                var org = organizationsRepo.Get(o => o.OrganisationID == o365PfMailboxSearchDto.OrganizationId);

                var orgPfMatamailboxesSearchResults = pfMailboxRepo.SearchOrganizationPublicFolders((int)o365PfMailboxSearchDto.OrganizationId);

                // The list holds 0 by default, so the exclusion list is never empty.
                var excludedMailboxIds = new long[1] { 0 };
                if (orgPfMatamailboxesSearchResults.PublicFolders.Any())
                {
                    excludedMailboxIds = orgPfMatamailboxesSearchResults.PublicFolders.Select(a => a.PublicFolderId).ToArray();
                }

                // This is a 1-based page. For example, page 3 with size 20 skips 40 rows.
                var skip = (o365PfMailboxSearchDto.PageId - 1) * o365PfMailboxSearchDto.PageSize;
                var take = o365PfMailboxSearchDto.PageSize;
                var pfMailboxSearchResults = pfMailboxRepo.SearchOrganizationPublicFolders(skip, take, (int)o365PfMailboxSearchDto.OrganizationId,
                                                                             excludedMailboxIds);

                var finalPfMailboxList = new List<PublicFolderBaseDto>() { };

                foreach (var pfMailbox in pfMailboxSearchResults.PublicFolders)
                {
                    finalPfMailboxList.Add(new PublicFolderBaseDto()
                    {
                        PublicFolderId = pfMailbox.PublicFolderId,
                        Name = pfMailbox.Name,
                        PublicFolderName = pfMailbox.Name,
                        Email = pfMailbox.PublicFolderEmail,
                        Fullname = pfMailbox.Name,
                        Firstname = pfMailbox.Name,
                        Lastname = pfMailbox.Name,
                        MailboxDatabase = null,
                        MailboxSize = pfMailbox.MailboxSize,
                        ServerName = pfMailbox.ServerName,
                        Type = pfMailbox.PublicFolderType,
                        SyncStatus = 1,
                        ForwardRule = null,
                        ADGroupId = pfMailbox.ADGroupId,
                        EmailAddresses = "",
                        StorageLimitStatusEnum = ""
                    });
                }
                return new ExchangePfMailboxesDto()
                {
                    status = new StatusDto()
                    {
                        Status = true
                    },
                    mailboxes = finalPfMailboxList,
                    pagingParams = new PagingParamsDto()
                    {
                        total = pfMailboxSearchResults.TotalCount
                    }
                };
            }
        }

        /// <summary>
        /// Retrieves the organization partners list.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public Office365PartnerListDto GetPartners(int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var partners = organizationsRepo.GetPartners(serverRoleId);

                // return the result
                return partners;
            }
        }

        /// <summary>
        /// Gets the partner by MPN identifier.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <param name="mpnId">The MPN identifier.</param>
        /// <returns></returns>
        public Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var partnerDetails = organizationsRepo.GetPartnerByMpnId(serverRoleId, mpnId);

                // return the result
                return partnerDetails;
            }
        }

        /// <summary>
        /// Gets the reseller relationship URL.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <returns></returns>
        public O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId)
        {
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                return organizationsRepo.GetResellerRelationshipUrl(serverRoleId);
            }
        }
    }
}
