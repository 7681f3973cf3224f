/*
 * Keeps the panel's organization records in step with Exchange servers and domain controllers.
 * Most add methods first refuse a system name the role already holds. For Exchange they then
 * create or verify the organization through a server endpoint, and only after that insert rows and
 * commit in one unit-of-work scope. ExchangeOf and ActiveDirectoryOf pick the endpoint and also
 * write the role's host, admin account and root OU into the parameter object they are given, so
 * any value read from that object afterwards depends on calling them first. Other operations post
 * organization details, server credentials included, to named endpoints of the provisioning API
 * client, and each delete method ends in DeleteOrganizationFromDb, which removes mailboxes,
 * directory objects and the organization row in one commit. The Active Directory import methods
 * save or update the row, push the recipient management set, then set up the plan's add-ons and
 * licences through SetupNewPlans and the plans service.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Common.Services;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Crud.Factory;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using ExchangeRecipientDto = BRARENEX.Workflow.Apis.Models.ExchangeServer.ExchangeRecipientDto;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A customer's organizations, one for each service that holds it (RoleName): an Exchange
    /// organization is made on the Exchange server of its role, an Active Directory one is an
    /// organizational unit on the role's domain controller, a SharePoint or Skype one is kept for the
    /// sites and users made in it. The rows go through the data kernel. The Office 365 tenants are in
    /// OrganizationTransaction.Office365.cs.
    /// </summary>
    public partial class OrganizationTransaction : Office365BaseTransaction, IOrganizationTransaction
    {
        #region Role names

        /// <summary>
        /// Each role name is stored in Organization.RoleName by NewOrganization or by the Active
        /// Directory imports. Existing compares it ignoring case, so one system name can be held
        /// once per role, for example "acme" under Exchange and "acme" under SharePoint at the same
        /// time.
        /// </summary>
        public const string ExchangeRole = "Exchange";
        public const string ActiveDirectoryRole = "ActiveDirectory";
        public const string SharePointRole = "SharePoint";
        public const string SkypeRole = "Skype";

        #endregion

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
        /// Backing field for Endpoints; it stays null until the first get, or until a caller sets a
        /// value.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        /// <value>
        /// The Endpoint transaction.
        /// </value>
        public IEndpointsTransaction Endpoints
        {
            // The first get creates an EndpointsTransaction and keeps it, so every later
            // ExchangeOf or ActiveDirectoryOf call on this instance uses the same one. A value set
            // beforehand is used instead, and setting null makes the next get create a fresh
            // instance.
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Gets or sets the trigger transaction.
        /// </summary>
        /// <value>
        /// The trigger transaction.
        /// </value>
        public ITriggersTransaction Triggers { get; set; }

        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets all organisations
        /// </summary>
        /// <param name="orgSearch"></param>
        /// <returns></returns>
        public OrganizationsDto GetAllOrganizations(OrganizationSearchDto orgSearch)
        {
            // Each call opens its own unit-of-work scope and disposes it before returning, so the
            // DTOs handed back outlive the context that loaded them.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // build the query to serach the organisations
                var searchResults = organizationsRepo.SearchOrganizations(orgSearch);

                // The results are copied with ToList before the lambda runs. Rows with a null
                // State or a null City are returned exactly as the search built them.
                searchResults.Organizations.ToList().ForEach(o =>
                {
                    if (o.State == null) return;
                    if (o.City == null) return;

                    // A missing CountryID is looked up as 0. GetState and GetCountry each open a
                    // scope of their own, so every listed organization costs separate database
                    // reads outside dbContext.
                    var state = GetState(o.CountryID.GetValueOrDefault(), o.State);
                    if (state != null)
                    {
                        o.City = state.StateName;
                    }

                    var country = GetCountry(o.CountryID.GetValueOrDefault());
                    // When no country row is found the field becomes an empty string; it does not
                    // keep its previous value.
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
            // Only the panel's row is removed; no server endpoint is called by this method.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                // find the organization to completely erase
                var org = organizationsRepo.FirstOrDefault(o => o.OrganizationId == organizationDetails.OrganizationId);
                // An organization that is not found is not treated as an error. The method still
                // reports success, so a repeated call with the same id also returns IsSuccess
                // true.
                if (org != null)
                {
                    organizationsRepo.Delete(org);

                    // save the changes in one go
                    dbContext.Save();
                }

                return new StatusDto() { IsSuccess = true };
            }
        }

        /// <summary>
        /// Checks the existence of the virtual organization
        /// </summary>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public StatusDto CheckVirtualOrganizationExistence(OrganizationDto organizationDetails)
        {
            // IsSuccess here reports whether the organization already exists, not whether the call
            // worked. It is true for a row of the same owner whose Name equals SystemName, and
            // false otherwise.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                // The plan repository shares dbContext; it is only needed when no organization is
                // found.
                var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                // Starts as "not found"; only the early return below turns it to true.
                var status = new StatusDto() { IsSuccess = false };

                // find the organization to check for existence
                var existingOrg = organizationsRepo.FirstOrDefault(o => o.OwnerId == organizationDetails.OwnerId && o.Name == organizationDetails.SystemName);
                if (existingOrg != null)
                {
                    status.IsSuccess = true;
                    return status;
                }

                // find the plan for this trust
                var planDal = planRepo.FirstOrDefault(p => p.OwnerId == organizationDetails.OwnerId && p.SystemName == organizationDetails.PlanName);
                // The plan is looked up only when no organization exists. A plan missing for that
                // owner and plan name throws an Exception whose message is
                // ErrorCodes.PlanNotFound, instead of returning a status.
                if (planDal == null)
                {
                    throw new Exception(ErrorCodes.PlanNotFound);
                }

                // The plan's id is written back into the caller's own organizationDetails. Callers
                // read PlanId from their DTO after a false result; the method's return value
                // carries only the flag.
                organizationDetails.PlanId = planDal.PlanId;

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
            // Works by organization name. GetOrganizationRecipients loads the organization with
            // its server credentials; when there is no match, or the match has no credentials, an
            // empty ExchangeRecipientListDto is returned.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                // Only the Exchange server repository is used; no organization repository or plan
                // lookup takes part.
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                #region Get users from FC DB

                // retrieve the server credentails and provision the organisation
                var organizationDetails = exchangeServerRepo.GetOrganizationRecipients(orgnizationName);
                if (organizationDetails != null && organizationDetails.Credentials != null)
                {
                    // The sync config is set to non-dirsync before posting, replacing whatever the
                    // loaded organization carried.
                    organizationDetails.SyncConfig = new Common.Provisioning.DataContracts.SyncConfig()
                    {
                        IsDirSync = false
                    };

                    // The organization DTO, credentials included, is posted to the provisioning
                    // API's "GetExistingUsers" endpoint, whose answer becomes the result.
                    var result = new UsersSyncProvTransaction() { SyncEndpoint = "GetExistingUsers" }
                        .ApiClient().Post<OrganizationDto, ExchangeRecipientListDto>(organizationDetails);

                    // add the exclude flags...
                    result.users.organizationName = orgnizationName;
                    // The trust id is read from the organization's custom settings. The
                    // organization, trust, organization id and server role filled here tag the
                    // returned users with where they were read from.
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
            // Reads only the panel's database through the Exchange server repository; no endpoint
            // is called.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                // get the ad user and groups list for this organisation from local database 
                if (recipientsDto.ListType == "adusers")
                {
                    // ListType must be exactly "adusers", compared case-sensitively, to list users
                    // filtered by organization, server role and trust. Any other value, null
                    // included, falls to the groups query.
                    var result = exchangeServerRepo.GetOrganizatonADUsersList(recipientsDto.OrganizationId, recipientsDto.ServerRoleId, recipientsDto.ActiveDirectoryTrustId);
                    return result;
                }
                else
                {
                    // The groups query receives the whole DTO, so which fields filter the groups
                    // is decided by the repository.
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

                // The credentials are cleared on the returned DTO, so this overload never hands
                // server credentials to its caller. A null result passes through unchanged.
                organizationDetails?.Credentials = null;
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
                // Unlike the one-argument overload, this one returns the DTO as the repository
                // built it for the given role name; its credentials are not cleared.
                var organizationDetails = organizationsRepo.GetOrganizationDetails(organizationId, roleName);

                return organizationDetails;
            }
        }

        /// <summary>
        /// Gets the users of the organization's OU that are not mailboxes or directory users of the
        /// panel yet.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="orgnizationId"></param>
        /// <param name="activeDirectoryTrustId"></param>
        /// <returns></returns>
        public ActiveDirectoryUsersListDto GetExistingOrganizationUsers(int serverRoleId, int orgnizationId, int activeDirectoryTrustId)
        {
            // Uses a UnitOfWorkScope directly. Every step here only reads, so nothing is
            // committed.
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(orgnizationId);
                if (organization == null)
                {
                    // An unknown organization id returns a failure with
                    // Messages.OrganizationNotFound before any endpoint is resolved.
                    return new ActiveDirectoryUsersListDto { IsSuccess = false, Message = Messages.OrganizationNotFound };
                }
                // The user principal names of the organization's panel mailboxes, with null and
                // empty ones dropped, are sent as KnownUserPrincipalNames so the endpoint can
                // leave those users out.
                var known = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == orgnizationId).Select(m => m.UserPrincipalName)
                    .Where(n => !string.IsNullOrEmpty(n)).ToList();
                var pdto = new ExistingUsersPDto { OrganizationName = organization.SystemName, OrganizationalUnit = organization.OUPath, KnownUserPrincipalNames = known };
                // A serverRoleId of zero or less falls back to the organization's own
                // ServerRoleId. ActiveDirectoryOf fills pdto with the domain controller, admin
                // account and root OU before the endpoint is called.
                var users = ActiveDirectoryOf(serverRoleId > 0 ? serverRoleId : organization.ServerRoleId, pdto).GetExistingOrganizationUsers(pdto);
                // A null endpoint answer gives IsSuccess false with an empty user list. Each
                // user's SamAccountName fills both UserName and UserLogin, and its OU becomes
                // SubOuPath.
                return new ActiveDirectoryUsersListDto
                {
                    IsSuccess = users != null,
                    Users = (users?.Users ?? new List<ActiveDirectoryUserPDto>()).Select(u => new ActiveDirectoryUserDto
                    {
                        DisplayName = u.DisplayName, UserName = u.SamAccountName, UserLogin = u.SamAccountName, UserPrincipalName = u.UserPrincipalName,
                        SubOuPath = u.OrganizationalUnit
                    }).ToList()
                };
            }
        }

        /// <summary>
        /// Imports an organisation the Exchange server already holds, with its mailboxes.
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ImportOrganizationDto ImportOrganization(ImportOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            // The organization must already exist on the Exchange server. This method only
            // verifies it there and copies it and its mailboxes into the panel; it creates nothing
            // on the server.
            using (var scope = new UnitOfWorkScope())
            {
                // Refused when any organization with this system name is already held for the
                // Exchange role, whatever its owner, compared ignoring case.
                if (Existing(scope, orgInfo.SystemName, ExchangeRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var pdto = new ExchangeOrganizationPDto { OrganizationName = orgInfo.SystemName, MailDomainName = orgInfo.MailDomainName };
                // ExchangeOf fills pdto with host, domain controller, admin account and root OU.
                // It throws InvalidOperationException when the role has no Exchange settings.
                var endpoint = ExchangeOf(serverRoleDetails, pdto);
                var exists = endpoint.CheckVirtualOrganizationExists(pdto);
                // A null answer or IsSucceed false refuses with the server's status message, or
                // with Messages.OrganizationNotOnServer when there is none. Nothing has been
                // inserted at this point.
                if (exists == null || !exists.IsSucceed)
                {
                    return Refuse(orgInfo, exists?.StatusMessage ?? Messages.OrganizationNotOnServer);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, ExchangeRole, serverRoleDetails);
                organization.DefaultDomain = orgInfo.MailDomainName;
                organization.MailboxDatabaseName = orgInfo.MailboxDatabaseName;
                organization.MailboxDatabaseId = orgInfo.MailboxDatabaseId;
                // The default domain counts as the single mail domain, or zero when none was
                // given; AddDefaultMailDomain skips the domain row in that same case.
                organization.TotalMailDomains = string.IsNullOrEmpty(orgInfo.MailDomainName) ? 0 : 1;
                scope.Repository<Organization>().Insert(organization);
                AddDefaultMailDomain(scope, organization);

                // the mailboxes the organization holds on the server become the panel's
                foreach (var mailbox in endpoint.GetMalboxesForSync(pdto)?.Mailboxes ?? new List<ExchangeMailboxSettingsPDto>())
                {
                    scope.Repository<ExgMailbox>().Insert(new ExgMailbox
                    {
                        MailboxId = Guid.NewGuid(), MailboxType = mailbox.MailboxType ?? "User", AccountName = mailbox.SamAccountName, DisplayName = mailbox.DisplayName,
                        EmailAddress = mailbox.PrimarySmtpAddress ?? mailbox.UserPrincipalName, UserPrincipalName = mailbox.UserPrincipalName,
                        MailDomainName = (mailbox.UserPrincipalName ?? "").Split('@').Last(), AccountDisabled = mailbox.IsDisabled,
                        MailboxSize = mailbox.AdvancedProperties?.MailboxSize ?? 0, OrganizationId = organization.OrganizationId, OwnerId = organization.OwnerId,
                        ServerRoleId = organization.ServerRoleId, CreatedBy = orgInfo.ApiUserId
                    });
                }
                // One commit stores the organization, its default domain and all imported
                // mailboxes together.
                scope.Commit();
                // The caller's own DTO is returned with the new id; it is not reread from the
                // database.
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.IsSuccess = true;
                return orgInfo;
            }
        }

        /// <summary>
        /// Adds a virtual organization: its organizational unit under the Exchange role's root OU
        /// with its default accepted domain, made on the Exchange server, then kept.
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public OrganizationDto AddVirtualOrganization(OrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            // Unlike ImportOrganization, this creates the organization on the Exchange server
            // first, then inserts the panel's row.
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, ExchangeRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var pdto = new ExchangeOrganizationPDto { OrganizationName = orgInfo.SystemName, MailDomainName = orgInfo.DefaultDomain, MailboxDatabase = orgInfo.MailboxDatabaseName };
                // ExchangeOf must run before the next line: it sets pdto.RootOU, which the
                // organizational unit path is built from.
                var endpoint = ExchangeOf(serverRoleDetails, pdto);
                // For example, name "acme" and root OU "OU=Hosting,DC=corp,DC=local" give
                // "OU=acme,OU=Hosting,DC=corp,DC=local".
                pdto.OrganizationalUnit = "OU=" + orgInfo.SystemName + "," + pdto.RootOU;
                var made = endpoint.CreateVirtualOrganization(pdto);
                // A null or failed server answer refuses with its status message, or
                // Messages.Failure when there is none. No row is inserted in that case.
                if (made == null || !made.IsSucceed)
                {
                    return Refuse(orgInfo, made?.StatusMessage ?? Messages.Failure);
                }

                // NewOrganization sets the name, owner, role and server name. The lines below copy
                // the database, address, contact and sync flags from the request.
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, ExchangeRole, serverRoleDetails);
                // The row keeps the OU path sent to the server.
                // DeleteActiveDirectorySubOrganization later accepts only OUs under this path.
                organization.OUPath = pdto.OrganizationalUnit;
                organization.DefaultDomain = orgInfo.DefaultDomain;
                organization.TotalMailDomains = string.IsNullOrEmpty(orgInfo.DefaultDomain) ? 0 : 1;
                organization.MailboxDatabaseId = orgInfo.MailboxDatabaseId;
                organization.MailboxDatabaseName = orgInfo.MailboxDatabaseName;
                organization.Region = orgInfo.Regions;
                organization.AddressLine1 = orgInfo.AddressLine1;
                organization.AddressLine2 = orgInfo.AddressLine2;
                organization.City = orgInfo.City;
                organization.ZipCode = orgInfo.ZipCode;
                organization.FirstName = orgInfo.FirstName;
                organization.LastName = orgInfo.LastName;
                organization.EmailAddress = orgInfo.EmailAddress;
                organization.PhoneNumber = orgInfo.PhoneNumber;
                organization.IsADSync = orgInfo.IsADSync;
                organization.IsResourceSync = orgInfo.IsResourceSync;
                scope.Repository<Organization>().Insert(organization);
                AddDefaultMailDomain(scope, organization);
                scope.Commit();
                // The result is read back through IOrganizationRepository on the same scope after
                // the commit, so the caller receives the stored details rather than its input.
                return DalFactory.GetRepository<IOrganizationRepository>(scope).GetOrganizationDetails(organization.OrganizationId);
            }
        }

        /// <summary>
        /// Deletes an Exchange organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteExchangeOrganization(OrganizationDeleteDto orgDelDto)
        {
            // An exception from the lookup, the server call or the database removal is caught and
            // logged, and the method then returns the fixed failure status at the end.
            try
            {
                #region Task-1: Delete from Service API

                using (var dbContext = UnitOfWorkScopeCreator.Create())
                {
                    var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);

                    #region Get organization detailsfrom organization Id

                    // The server call is made only when the organization's details are found. Its
                    // DTO carries just the credentials, posted to the "DeleteExchangeOrganization"
                    // endpoint, and the answer is not inspected.
                    var orgResult = organizationsRepo.GetOrganizationDetails(orgDelDto.OrganizationId);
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

                // Runs whether or not the details were found. Its own status is not passed on, so
                // success is reported whenever nothing throws.
                DeleteOrganizationFromDb(orgDelDto);

                #endregion

                return new StatusDto() { IsSuccess = true };
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
            }

            return new StatusDto() { IsSuccess = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
        }

        /// <summary>
        /// Retrieves the organisation's ActiveSync policy
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public ActiveSyncPoliciesDto GetOrganizationAllActiveSyncPolicies(int organizationId)
        {
            // GetOrganizationRecipients here takes the organization id, unlike the name-based call
            // in GetOrganizationADUsers.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var exchangeServerRepo = DalFactory.GetRepository<IExchangeServerRepository>(dbContext);

                #region Get users from FC DB

                // retrieve the server credentails and provision the organisation
                var organizationDetails = exchangeServerRepo.GetOrganizationRecipients(organizationId);
                // Sync config is set to non-dirsync. The organization, credentials included, is
                // then posted to "GetMailboxPolicies", and that answer is returned as it is.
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
        /// Keeps a SharePoint organization of the owner on the SharePoint role; its site
        /// collections are made in it.
        /// </summary>
        public SharePointOrganizationDto AddSharePointOrganization(SharePointOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            // Stored only in the panel; no server endpoint is called for a SharePoint
            // organization.
            using (var scope = new UnitOfWorkScope())
            {
                // Duplicates are judged per role, so a SharePoint name may equal an Exchange or
                // Skype one.
                if (Existing(scope, orgInfo.SystemName, SharePointRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, SharePointRole, serverRoleDetails);
                // DomainName is the only role-specific value stored for this role.
                organization.DomainName = orgInfo.DomainName;
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                // The new id is written back to the request DTO, which is also the return value.
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.IsSuccess = true;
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
            // The server call and the plans loop use dbContext. The row removal at the end runs in
            // DeleteOrganizationFromDb's own scope.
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

                        // The credentials are looked up by the organization's CreationLog, not by
                        // its id. Only when they exist is the "DeleteSharePointOrganization"
                        // endpoint called with them, and its answer is not inspected.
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
                    foreach (var p in organizationsRepo.GetAll(o => o.OrganizationId == orgDelDto.OrganizationId).SelectMany(o => o.Plans))
                    {
                        // Each plan of every organization row with this id is passed to
                        // planRepo.Delete.
                        planRepo.Delete(p);
                    }

                    #endregion
                    #endregion

                    #region Delete from Database

                    // Its status is this method's result: success, or
                    // Messages.OrganizationNotFound when the row is gone.
                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                catch (Exception ex)
                {
                    // Exceptions from any step are logged and turned into the fixed failure status
                    // below.
                    LoggingService.Log(ex);
                }

                return new StatusDto() { IsSuccess = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
            }
        }

        /// <summary>
        /// Keeps a Skype organization of the owner on the Skype role; its SIP domains and users are
        /// made in it.
        /// </summary>
        public SkypeOrganizationDto AddSkypeOrganization(SkypeOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            // Same steps as AddSharePointOrganization under the Skype role: refuse a name the role
            // already holds, insert, commit, and return the request with its new id.
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, SkypeRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, SkypeRole, serverRoleDetails);
                organization.DomainName = orgInfo.DomainName;
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.IsSuccess = true;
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
            // Follows DeleteSharePointOrganization step for step; only the endpoint name differs,
            // "DeleteSkypeOrganization".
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

                        // As for SharePoint, the credentials are found by CreationLog, and the
                        // endpoint is skipped when none exist.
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
                    foreach (var p in organizationsRepo.GetAll(o => o.OrganizationId == orgDelDto.OrganizationId).SelectMany(o => o.Plans))
                    {
                        planRepo.Delete(p);
                    }

                    #endregion

                    #endregion

                    #region Delete from Database

                    // The row removal's status, success or not found, is returned to the caller.
                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                catch (Exception ex)
                {
                    LoggingService.Log(ex);
                }

                return new StatusDto() { IsSuccess = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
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
            // The organization row is saved through dbContext. The plan reads, plan updates and
            // SetupNewPlans open scopes of their own and commit separately.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                #region Create Organization in Database

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.OwnerId == orgInfo.OwnerId && x.Name == orgInfo.SystemName);

                // Existence is judged by owner and Name here, not by Existing's system name and
                // role, so an organization of this owner with the same name under another role is
                // reused. In this branch orgInfo.Users.RecipientManagementSetId is parsed outside
                // any try, so a value that is not a Guid throws to the caller.
                if (existingOrganization == null)
                {
                    #region Add organization in database

                    // map the organisation
                    var newOrgEntity = new Common.Provisioning.Dtos.Settings.OrganisationDto()
                    {
                        OwnerId = orgInfo.OwnerId, ServerRoleId = orgInfo.ServerRoleId, RoleName = ActiveDirectoryRole, AddedBy = orgInfo.ApiUserId,
                        ActiveDirectoryTrustId = orgInfo.ActiveDirectoryTrustId,
                        APIUser = new Common.Provisioning.Dtos.Account.APIUserDto()
                        {
                            APIUserKey = Guid.NewGuid(),
                            APIUserSecret = Guid.NewGuid().ToString(),
                        },
                        City = orgInfo.City,
                        CountryId = orgInfo.CountryId,
                        Delete = false,
                        ResellerId = orgInfo.ResellerId,
                        ExchangeVersionID = orgInfo.ServerRoleId == 2 ? 1 : orgInfo.ServerRoleId == 3 ? 2 : (int?)null,
                        Name = orgInfo.SystemName,
                        State = orgInfo.State,
                        Status = "Active",
                        ModifiedDate = DateTime.UtcNow,
                        RecipientManagementSetId = new Guid(orgInfo.Users.RecipientManagementSetId),
                        CustomSettings = BRARENEX.Common.Helpers.Helper.StringifyObject(new OrganizationCustomSettings()
                        {
                            OrganizationOwnerDetails = orgInfo.OrganizationOwnerDetails
                        })
                    };

                    // get the api user via the owner id
                    var orgOwner = apiUserRepository.FirstOrDefault(x => x.UserId == orgInfo.OwnerId);
                    // When found, the owner's API user becomes the parent of the new
                    // organization's API user, whose key and secret are fresh Guids.
                    // ExchangeVersionID above maps a server role id of 2 to 1, 3 to 2 and any
                    // other to null.
                    if(orgOwner != null)
                    {
                        newOrgEntity.APIUser.ParentAPIUserID = orgOwner.OwnerId;
                    }

                    // save the organization
                    orgInfo.OrganizationId = organizationsRepo.AddUpdateOrganization(newOrgEntity).OrganizationId;

                    #endregion
                }
                else
                {
                    // The existing row's id is taken before the update, so it is returned even if
                    // the update below is dropped.
                    orgInfo.OrganizationId = existingOrganization.OrganizationId;

                    // Everything in this block is dropped on any exception. A
                    // RecipientManagementSetId that is not a valid Guid throws on the next line,
                    // before the switch, so no field of the row is changed.
                    try
                    {
                        // organization already exists - only update the RM policy id
                        existingOrganization.RecipientManagementSetId = new Guid(orgInfo.Users.RecipientManagementSetId);

                        // Role id 2 copies MailboxPolicyId to RetentionPolicyId, 3 to
                        // SkypePolicyId and 4 to SiteId. Any other id changes only the recipient
                        // management set.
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
                    catch(Exception)
                    {
                        // unable to update retention policy :(
                    }
                }

                #endregion

                #region Organization plans

                // Dir sync organisations point to themselves as the AD organisation and get plans;
                // in-house managed ones point to themselves too.
                if (serverRoleDetails.SyncConfig.IsDirSync)
                {
                    #region self-reference to this org to this ad 

                    // In the dirsync path the organization is its own Active Directory
                    // organization. The id is set before the post below so the endpoint receives
                    // it.
                    orgInfo.ActiveDirectoryOrganizationId = orgInfo.OrganizationId;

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
                        PartnerId = orgInfo.ResellerId,
                        PlanId = orgInfo.PlanId
                    }, true, 0);

                    // find the plan for this trust
                    var planDal = GetPlan(orgInfo.PlanId);

                    // SearchUserPlans above reads page 1 with a page size of 99999, which brings
                    // the plan's licences in one page. The plan is read in its own scope; when it
                    // exists and Initialized is false, it is marked initialized and saved at once
                    // by UpdateOrAddDalPlan.
                    if (planDal != null)
                    {
                        // check if the plan is initialized
                        if (planDal == null || planDal.Initialized == false)
                        {
                            if (planDal == null)
                            {
                                planDal = new DAL.Entities.Plan();
                                planDal.PlanId = orgInfo.PlanId;
                            }

                            planDal.Initialized = true;
                            UpdateOrAddDalPlan(planDal);
                        }
                    }

                    #region Add plans in database

                    // get the add-ons...for exchange
                    var additionalFeatures = new List<Provisioning.DataContracts.Platform>() { };
                    // Role id 2 adds three add-on ids, which SetupNewPlans turns into plan
                    // resources. Any other role passes an empty list.
                    if (serverRoleDetails.ServerRoleId == 2)
                    {
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangemailarchive" });
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangeencryption" });
                        additionalFeatures.Add(new Provisioning.DataContracts.Platform() { Id = "exchangepublicfolder" });
                    }

                    // SetupNewPlans commits in its own scope. NotifyPlanIsReady then asks the
                    // plans service to initialise the same plan.
                    var startCounter = SetupNewPlans(orgInfo.OwnerId, orgInfo.OrganizationId, orgInfo.PlanId, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, userLicenseData.userLicenses, additionalFeatures);
                    NotifyPlanIsReady(orgInfo.PlanId, plansService);

                    #endregion

                    #endregion
                }
                else
                {
                    #region Create an in-house managed organization

                    // the organization saved above is the one managed in house (a second row of the same name and
                    // owner would be listed as a second organization)
                    orgInfo.ActiveDirectoryOrganizationId = orgInfo.OrganizationId;

                    // find the plan for this trust
                    var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);
                    // This branch sets the self-reference and reads the plan; no endpoint is
                    // called and SetupNewPlans is not run.
                    var planDal = planRepo.FirstOrDefault(x => x.OwnerId == orgInfo.OwnerId && x.SystemName == orgInfo.SystemName);

                    #endregion
                }
                #endregion

                // Success is set whichever branch ran. The recipient management answer of the
                // dirsync branch is not checked here.
                orgInfo.IsSuccess = true;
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
            // Unlike AddActiveDirectoryOrganization, the server role id comes from
            // serverRoleDetails and the recipient management set is read from orgInfo itself. The
            // endpoint call and plan setup run for every request, with no dirsync switch.
            using (var dbContext = UnitOfWorkScopeCreator.Create())
            {
                var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                var apiUserRepository = DalFactory.GetRepository<IAPIUserRepository>(dbContext);
                var plansService = new PlansService();
                var organizationHooks = new OrganizationHooks();

                #region Create Organization in Database

                // check for existing organization in the subscription plan
                var existingOrganization = organizationsRepo.FirstOrDefault(x => x.OwnerId == orgInfo.OwnerId && x.Name == orgInfo.SystemName);
                // Same owner-and-Name check. A new row reads the owner's API user just below for
                // ParentAPIUserID.
                if (existingOrganization == null)
                {
                    #region Add organization in database

                    // get the api user via the owner id
                    var orgOwner = apiUserRepository.FirstOrDefault(x => x.UserId == orgInfo.OwnerId);

                    // create an entity to save the db changes
                    // save the organization
                    var org = organizationsRepo.AddUpdateOrganization(new Common.Provisioning.Dtos.Settings.OrganisationDto()
                    {
                        OwnerId = orgInfo.OwnerId, ServerRoleId = serverRoleDetails.ServerRoleId, RoleName = ActiveDirectoryRole, AddedBy = orgInfo.ApiUserId,
                        ActiveDirectoryTrustId = orgInfo.ActiveDirectoryTrustId,
                        APIUser = new Common.Provisioning.Dtos.Account.APIUserDto()
                        {
                            APIUserKey = Guid.NewGuid(),
                            APIUserSecret = Guid.NewGuid().ToString(),
                            ParentAPIUserID = orgOwner.OwnerId
                        },
                        City = orgInfo.City,
                        CountryId = orgInfo.CountryId,
                        Delete = false,
                        ResellerId = orgInfo.ResellerId,
                        ExchangeVersionID = serverRoleDetails.ServerRoleId == 2 ? 1 : serverRoleDetails.ServerRoleId == 3 ? 2 : (int?)null,
                        Name = orgInfo.SystemName,
                        State = orgInfo.State,
                        Status = "Active",
                        ModifiedDate = DateTime.UtcNow,
                        RecipientManagementSetId = new Guid(orgInfo.RecipientManagementSetId)
                    });

                    // The saved row's id goes back into orgInfo before orgInfo is posted to the
                    // recipient management endpoint.
                    orgInfo.OrganizationId = org.OrganizationId;

                    #endregion
                }
                else
                {
                    orgInfo.OrganizationId = existingOrganization.OrganizationId;

                    // As in AddActiveDirectoryOrganization, an invalid Guid or a failed update is
                    // swallowed, and the existing row keeps its old values.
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
                // A failed answer is returned to the caller as it is. The organization row saved
                // above stays, and no plan work is done.
                if (!result.IsSuccess)
                {
                    return result;
                }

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

                // Marks an uninitialized plan as initialized in its own scope, exactly as in
                // AddActiveDirectoryOrganization.
                if (planDal != null)
                {
                    // check if the plan is initialized
                    if (planDal == null || planDal.Initialized == false)
                    {
                        if (planDal == null)
                        {
                            planDal = new DAL.Entities.Plan();
                            planDal.PlanId = orgInfo.PlanId;
                        }

                        planDal.Initialized = true;
                        UpdateOrAddDalPlan(planDal);
                    }
                }

                #region Add plans in database

                // No add-ons are passed; SetupNewPlans treats null as none and counts it as zero.
                var startCounter = SetupNewPlans(orgInfo.OwnerId, orgInfo.OrganizationId, 
                    orgInfo.PlanId, orgInfo.UseAutoMapping, serverRoleDetails.ServerRoleId, 
                    userLicenseData.userLicenses, null);

                NotifyPlanIsReady(orgInfo.PlanId, plansService);

                #endregion

                #endregion

                #endregion

                // Reached only after the endpoint reported success and the plan was set up.
                orgInfo.IsSuccess = true;
                return orgInfo;
            }
        }

        /// <summary>
        /// Deletes a sub-OU of the organization (one under its OU, never its OU itself) on the domain
        /// controller of its role.
        /// </summary>
        public StatusDto DeleteActiveDirectorySubOrganization(OrganizationDto organization, string ouDn, ServerRoleDto serverRoleDetails)
        {
            // The OU must sit under the organization's own OU: ouDn has to end with "," plus
            // OUPath, ignoring case. With OUPath "OU=acme,DC=corp", "OU=sales,OU=acme,DC=corp" is
            // accepted, but "OU=acme,DC=corp" itself and "OU=xacme,DC=corp" are refused. An empty
            // ouDn or OUPath is refused too.
            if (string.IsNullOrEmpty(ouDn) || string.IsNullOrEmpty(organization.OUPath) || !ouDn.EndsWith("," + organization.OUPath, StringComparison.OrdinalIgnoreCase))
            {
                return new StatusDto { IsSuccess = false, Message = Messages.NotASubOu };
            }
            var pdto = new ActiveDirectoryOrganizationPDto { OrganizationName = organization.SystemName, OrganizationalUnit = ouDn };
            // Only the domain controller is changed and no panel row is removed. The status
            // carries the server's message, and is a failure when the answer is null.
            var deleted = ActiveDirectoryOf(serverRoleDetails, pdto).DeleteActiveDirectoryOrganization(pdto);
            return new StatusDto { IsSuccess = deleted != null && deleted.IsSucceed, Message = deleted?.StatusMessage };
        }

        /// <summary>
        /// Deletes an active directory organization
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteActiveDirectoryOrganization(OrganizationDeleteDto orgDelDto)
        {
            // Same steps as DeleteSharePointOrganization, with credentials found by CreationLog,
            // but the post goes to "DeleteExchangeOrganization" and no plans are deleted.
            try
            {
                #region Task-1: Delete from Service API
                using (var dbContext = UnitOfWorkScopeCreator.Create())
                {
                    var organizationsRepo = DalFactory.GetRepository<IOrganizationRepository>(dbContext);
                    var planRepo = DalFactory.GetRepository<IPlanRepository>(dbContext);

                    StatusDto result = new StatusDto() { IsSuccess = false };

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

                    // The row removal's status is returned, so an organization missing from the
                    // database reports failure.
                    return DeleteOrganizationFromDb(orgDelDto);

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logged exceptions end in the fixed failure status below.
                LoggingService.Log(ex);
            }

            return new StatusDto() { IsSuccess = false, ErrorCode = "-1", Message = "Unable to deletemailbox" };
        }

        /// <summary>
        /// The distribution lists of the organization on the Exchange server, with their addresses.
        /// </summary>
        public ExchangeRecipientListDto GetAllListsOfUserMailboxWithDetails(int serverRoleId, string organizationName, string OuPath)
        {
            // The server role is resolved by id, then ExchangeOf fills pdto; a role without
            // Exchange settings throws InvalidOperationException.
            var pdto = new ExchangeGroupSettingPDto { OrganizationName = organizationName, OrganizationalUnit = OuPath };
            var lists = ExchangeOf(ServerRole(serverRoleId), pdto).GetAllLists(pdto);
            // A null answer gives IsSuccess false and no recipients. Each group maps only its
            // primary SMTP address and display name.
            return new ExchangeRecipientListDto
            {
                IsSuccess = lists != null,
                ExchangeRecipients = (lists?.Groups ?? new List<ExchangeGroupSettingPDto>()).Select(g => new ExchangeRecipientDto { EmailAddress = g.PrimarySmtpAddress, DisplayName = g.DisplayName }).ToList()
            };
        }

        #region Private Methods

        internal static bool Matches(string value, string search)
        {
            // Case-insensitive substring test in which a null or empty search matches anything and
            // a null value counts as "". So Matches("Contoso", "TOS") is true and Matches(null,
            // "a") is false.
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        internal static T Refuse<T>(T result, string message) where T : StatusDto
        {
            // The message fills both ErrorCode and Message. The same object is returned, so a
            // caller can hand back its own request DTO as the failure.
            result.IsSuccess = false;
            result.ErrorCode = message;
            result.Message = message;
            return result;
        }

        internal static StatusDto Refused(string message)
        {
            // For callers with no DTO to mark: a new StatusDto carrying the message as both error
            // code and text.
            return new StatusDto { IsSuccess = false, ErrorCode = message, Message = message };
        }

        private static Organization Existing(UnitOfWorkScope scope, string systemName, string roleName)
        {
            // Does not filter by owner. It returns the first organization whose system name and
            // role name equal the given ones, ignoring case.
            return scope.Repository<Organization>().FirstOrDefault(o => string.Equals(o.SystemName, systemName, StringComparison.OrdinalIgnoreCase)
                                                                      && string.Equals(o.RoleName, roleName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A new organization of the owner on the role (not yet stored), named after its owner and
        /// the role's server.
        /// </summary>
        private static Organization NewOrganization(UnitOfWorkScope scope, string systemName, int ownerId, int apiUserId, string roleName, ServerRoleDto role)
        {
            // OwnerName and ServerName stay null when the user or server id is not found. The
            // entity is not inserted here; each caller inserts it.
            return new Organization
            {
                SystemName = systemName,
                Name = systemName,
                OwnerId = ownerId,
                OwnerName = scope.Repository<User>().GetById(ownerId)?.UserName,
                RoleName = roleName,
                ServerRoleId = role.ServerRoleId,
                ServerName = scope.Repository<Servers>().GetById(role.ServerId)?.Name,
                AddedBy = apiUserId,
                ModifiedBy = apiUserId
            };
        }

        /// <summary>
        /// Keeps the default domain the organization was made with as its first accepted domain (its
        /// default, an authoritative one, as the Exchange server accepts it).
        /// </summary>
        private static void AddDefaultMailDomain(UnitOfWorkScope scope, Organization organization)
        {
            // No row is added without a default domain, matching the TotalMailDomains of zero the
            // callers set.
            if (string.IsNullOrEmpty(organization.DefaultDomain))
                return;
            // The row is inserted into the caller's scope and is stored by the caller's Commit,
            // together with the organization.
            scope.Repository<ExchangeMailDomain>().Insert(new ExchangeMailDomain
            {
                MailDomain = organization.DefaultDomain, MailDomainType = "Authoritative", IsPrimary = true, OrganizationId = organization.OrganizationId,
                OrganizationName = organization.SystemName, ServerRoleId = organization.ServerRoleId, OwnerId = organization.OwnerId, AddedBy = organization.AddedBy
            });
        }

        internal static bool IsResourceMailbox(string mailboxType)
        {
            // True only for "Room" or "Equipment", ignoring case; null or any other type gives
            // false.
            return string.Equals(mailboxType, "Room", StringComparison.OrdinalIgnoreCase) || string.Equals(mailboxType, "Equipment", StringComparison.OrdinalIgnoreCase);
        }

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            // IServersTransaction is resolved on every call; the role details it returns feed
            // ExchangeOf and ActiveDirectoryOf.
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        private IExchangeServerEndpoint ExchangeOf(ServerRoleDto role, ExchangeSettingsPDto pdto)
        {
            // Passes the Endpoints property, so the lazily created endpoints transaction is
            // shared.
            return ExchangeOf(ResolveType<IServersTransaction>(), Endpoints, role, pdto);
        }

        internal static IExchangeServerEndpoint ExchangeOf(IServersTransaction servers, IEndpointsTransaction endpoints, ServerRoleDto role, ExchangeSettingsPDto pdto)
        {
            // A null role and a role without Exchange settings both throw
            // InvalidOperationException with Messages.NotAnExchangeRole.
            var exchange = role?.ExchangeRoleSettings ?? throw new InvalidOperationException(Messages.NotAnExchangeRole);
            // The settings are written into the caller's pdto, which the caller then passes to the
            // endpoint; AddVirtualOrganization also reads RootOU from it.
            pdto.HostName = exchange.HostName;
            pdto.DomainController = exchange.DomainController;
            pdto.AdminName = exchange.AdministratorLogin;
            pdto.AdminPassword = exchange.AdministratorPassword;
            pdto.RootOU = exchange.RootOu;
            // The endpoint is chosen by the details of the server the role runs on.
            return endpoints.GetExchangeServerEndpoint(servers.GetServerDetails(role.ServerId));
        }

        private IActiveDirectoryEndpoint ActiveDirectoryOf(int serverRoleId, ActiveDirectorySettingsPDto pdto)
        {
            // Resolves the role by id first, so an unknown id reaches the overload below as
            // whatever GetServerRoleDetails returns.
            return ActiveDirectoryOf(ServerRole(serverRoleId), pdto);
        }

        /// <summary>
        /// The domain controller of an Active Directory role (or of the directory an Exchange role
        /// works in), the settings given filled with its account and root OU.
        /// </summary>
        private IActiveDirectoryEndpoint ActiveDirectoryOf(ServerRoleDto role, ActiveDirectorySettingsPDto pdto)
        {
            // Passes the shared Endpoints instance, as ExchangeOf does.
            return ActiveDirectoryOf(ResolveType<IServersTransaction>(), Endpoints, role, pdto);
        }

        internal static IActiveDirectoryEndpoint ActiveDirectoryOf(IServersTransaction servers, IEndpointsTransaction endpoints, ServerRoleDto role, ActiveDirectorySettingsPDto pdto)
        {
            // Either kind of settings is enough. The directory settings are used where present,
            // and a role with only Exchange settings takes its domain administrator login and
            // password as the admin account.
            var directory = role?.ActiveDirectoryRoleSettings;
            var exchange = role?.ExchangeRoleSettings;
            if (directory == null && exchange == null)
            {
                // Thrown for a null role as well as for a role with neither kind of settings.
                throw new InvalidOperationException(Messages.NotAnActiveDirectoryRole);
            }
            // Each field falls back on its own: when directory settings exist but this field is
            // null, the Exchange value is used.
            pdto.DomainController = directory?.DomainController ?? exchange.DomainController;
            pdto.AdminName = directory?.ADAdmin ?? exchange.DomainAdministrator;
            pdto.AdminPassword = directory?.ADAdminPassword ?? exchange.DomainPassword;
            pdto.RootOU = directory?.RootOu ?? exchange.RootOu;
            return endpoints.GetActiveDirectoryEndpoint(servers.GetServerDetails(role.ServerId));
        }

        /// <summary>
        /// The state of the country by its code or name, or null.
        /// </summary>
        private static State GetState(int countryId, string state)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The given text is matched against either the state code or the state name within
                // the country; null is returned when neither matches.
                return scope.Repository<State>().FirstOrDefault(s => s.CountryId == countryId && (s.StateCode == state || s.StateName == state));
            }
        }

        private static Country GetCountry(int countryId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Each lookup opens and disposes a scope of its own, separate from any caller's
                // context.
                return scope.Repository<Country>().GetById(countryId);
            }
        }

        /// <summary>
        /// The plan, or null.
        /// </summary>
        private static Plan GetPlan(int planId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Returns null when no plan has the id.
                return scope.Repository<Plan>().GetById(planId);
            }
        }

        private static void UpdateOrAddDalPlan(Plan plan)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // AddOrUpdate and Commit run in a scope of their own, independent of the caller's
                // dbContext.
                scope.Repository<Plan>().AddOrUpdate(plan);
                scope.Commit();
            }
        }

        /// <summary>
        /// Sets the organization's plan up: the features it is added (add-ons) become resources of the
        /// plan; the number of the plan's licences and features. Nothing without such a plan.
        /// </summary>
        private static int SetupNewPlans(int ownerId, int organizationId, int planId, bool useAutoMapping, int serverRoleId, List<UserLicenseDto> userLicenses, List<Provisioning.DataContracts.Platform> additionalFeatures)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // An unknown plan id returns 0 and adds nothing.
                if (scope.Repository<Plan>().GetById(planId) == null)
                {
                    return 0;
                }
                // The plan's resources are read once, so the loop compares only against resources
                // that existed before any insert.
                var resources = scope.Repository<PlanResource>().Where(r => r.PlanId == planId).ToList();
                // A feature is inserted only when no existing resource has its Id as SystemName; a
                // null feature list counts as empty.
                foreach (var feature in (additionalFeatures ?? new List<Provisioning.DataContracts.Platform>()).Where(f => !resources.Any(r => r.SystemName == f.Id)))
                {
                    // Each new resource uses the feature id as both system and display name, with
                    // quantity 1.
                    scope.Repository<PlanResource>().Insert(new PlanResource { PlanId = planId, SystemName = feature.Id, DisplayName = feature.Id, Quantity = 1 });
                }
                scope.Commit();
                // Counts every licence and every feature passed, inserted or not. For example, 5
                // licences and 3 features, one already present, insert 2 rows and return 8.
                return userLicenses.Count + (additionalFeatures?.Count ?? 0);
            }
        }

        /// <summary>
        /// The plan is ready for its organization: the plans service initialises it.
        /// </summary>
        private static void NotifyPlanIsReady(int planId, PlansService plansService)
        {
            // The whole initialisation is left to PlansService.InitialisePlan.
            plansService.InitialisePlan(planId);
        }

        /// <summary>
        /// Drops the organization and what is kept for it (its mailboxes and directory objects).
        /// </summary>
        private StatusDto DeleteOrganizationFromDb(OrganizationDeleteDto orgDelDto)
        {
            // Opens its own scope from UnitOfWorkScopeCreator, separate from any context the
            // caller holds.
            using (var scope = UnitOfWorkScopeCreator.Create())
            {
                var organization = scope.Repository<Organization>().GetById(orgDelDto.OrganizationId);
                if (organization == null)
                {
                    // An unknown id is refused with Messages.OrganizationNotFound and nothing is
                    // deleted.
                    return Refused(Messages.OrganizationNotFound);
                }
                // The query is materialised with ToList before deleting, so rows are not removed
                // from a query still being enumerated; directory objects follow the same way.
                foreach (var mailbox in scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organization.OrganizationId).ToList())
                {
                    scope.Repository<ExgMailbox>().Delete(mailbox);
                }
                foreach (var adObject in scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organization.OrganizationId).ToList())
                {
                    scope.Repository<ActiveDirectoryObject>().Delete(adObject);
                }
                scope.Repository<Organization>().Delete(organization);
                // One commit removes the mailboxes, directory objects and organization row
                // together.
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.OrganizationDeleted };
            }
        }

        #endregion
    }
}
