using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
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

        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        /// <value>
        /// The Endpoint transaction.
        /// </value>
        public IEndpointsTransaction Endpoints
        {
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
            using (var scope = new UnitOfWorkScope())
            {
                var organizations = scope.Repository<Organization>().GetAll()
                    .Where(o => (orgSearch.OwnerId == 0 || o.OwnerId == orgSearch.OwnerId)
                                && (orgSearch.OrganizationId == 0 || o.OrganizationId == orgSearch.OrganizationId)
                                && (orgSearch.ServerRoleId == 0 || o.ServerRoleId == orgSearch.ServerRoleId)
                                && (string.IsNullOrEmpty(orgSearch.RoleName) || string.Equals(o.RoleName, orgSearch.RoleName, StringComparison.OrdinalIgnoreCase))
                                && Matches(o.SystemName, orgSearch.SystemName) && Matches(o.OwnerName, orgSearch.OwnerName) && Matches(o.ServerName, orgSearch.ServerName))
                    .OrderBy(o => o.SystemName, StringComparer.OrdinalIgnoreCase).ToList();
                var skip = orgSearch.PageSize > 0 ? (Math.Max(orgSearch.CurrentPage, 1) - 1) * orgSearch.PageSize : 0;
                var page = orgSearch.PageSize > 0 ? organizations.Skip(skip).Take(orgSearch.PageSize) : organizations;
                return new OrganizationsDto { IsSuccess = true, Organizations = page.Select(o => ToDto(scope, o)).ToList(), TotalRecords = organizations.Count };
            }
        }

        /// <summary>
        /// Deletes the virtual organization
        /// </summary>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public StatusDto DeleteVirtualOrganization(OrganizationDto organizationDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A missing organisation still yields success, so repeated deletes do not fail.
                var organization = scope.Repository<Organization>().GetById(organizationDetails.OrganizationId);
                if (organization != null)
                {
                    scope.Repository<Organization>().Delete(organization);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Checks the existence of the virtual organization: success when the owner has an
        /// organization of that name on the same kind of role.
        /// </summary>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public StatusDto CheckVirtualOrganizationExistence(OrganizationDto organizationDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var exists = Existing(scope, organizationDetails.SystemName, organizationDetails.RoleName ?? ExchangeRole) != null;
                return new StatusDto { IsSuccess = exists, Message = exists ? Messages.OrganizationExists : Messages.OrganizationNotFound };
            }
        }

        /// <summary>
        /// Retrieves the users of the organisation's OU on the Active Directory role's domain
        /// controller.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <param name="orgnizationName"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetOrganizationADUsers(int serverRoleId, string orgnizationName)
        {
            var organization = Find(o => o.ServerRoleId == serverRoleId && string.Equals(o.SystemName, orgnizationName, StringComparison.OrdinalIgnoreCase));
            if (organization == null)
            {
                return new ExchangeRecipientListDto { IsSuccess = false, Message = Messages.OrganizationNotFound };
            }
            var pdto = ActiveDirectoryOrganization(organization);
            return RecipientsOf(ActiveDirectoryOf(organization.ServerRoleId, pdto).GetOrganizationADUsers(pdto));
        }

        /// <summary>
        /// Retrieves the organisation's AD users ("adusers") or groups (any other list type).
        /// </summary>
        /// <param name="recipientsDto"></param>
        /// <returns></returns>
        public ExchangeRecipientListDto GetOrganizationADGroups(OrganizationExistingRecipientsDto recipientsDto)
        {
            var organization = GetOrganization(recipientsDto.OrganizationId);
            if (organization == null)
            {
                return new ExchangeRecipientListDto { IsSuccess = false, Message = Messages.OrganizationNotFound };
            }
            var pdto = ActiveDirectoryOrganization(organization);
            var endpoint = ActiveDirectoryOf(organization.ServerRoleId, pdto);
            var list = RecipientsOf(recipientsDto.ListType == "adusers" ? endpoint.GetOrganizationADUsers(pdto) : endpoint.GetOrganizationADGroups(pdto, recipientsDto.ListType));
            if (!string.IsNullOrEmpty(recipientsDto.Searchvalue))
            {
                list.ExchangeRecipients = list.ExchangeRecipients.Where(r => Matches(r.EmailAddress, recipientsDto.Searchvalue) || Matches(r.DisplayName, recipientsDto.Searchvalue)).ToList();
            }
            return list;
        }

        /// <summary>
        /// Gets the organization details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public OrganizationDto GetOrganizationDetails(int organizationId)
        {
            return GetOrganizationDetails(organizationId, null);
        }

        /// <summary>
        /// Gets the organization details, of that role kind when one is named; null when there is
        /// no such organization.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <param name="roleName">Name of the role.</param>
        /// <returns></returns>
        public OrganizationDto GetOrganizationDetails(int organizationId, string roleName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (organization == null || (!string.IsNullOrEmpty(roleName) && !string.Equals(organization.RoleName, roleName, StringComparison.OrdinalIgnoreCase)))
                {
                    return null;
                }
                return ToDto(scope, organization);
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
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(orgnizationId);
                if (organization == null)
                {
                    return new ActiveDirectoryUsersListDto { IsSuccess = false, Message = Messages.OrganizationNotFound };
                }
                var known = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == orgnizationId).Select(m => m.UserPrincipalName)
                    .Where(n => !string.IsNullOrEmpty(n)).ToList();
                var pdto = new ExistingUsersPDto { OrganizationName = organization.SystemName, OrganizationalUnit = organization.OUPath, KnownUserPrincipalNames = known };
                var users = ActiveDirectoryOf(serverRoleId > 0 ? serverRoleId : organization.ServerRoleId, pdto).GetExistingOrganizationUsers(pdto);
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
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, ExchangeRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var pdto = new ExchangeOrganizationPDto { OrganizationName = orgInfo.SystemName, MailDomainName = orgInfo.MailDomainName };
                var endpoint = ExchangeOf(serverRoleDetails, pdto);
                var exists = endpoint.CheckVirtualOrganizationExists(pdto);
                if (exists == null || !exists.IsSucceed)
                {
                    return Refuse(orgInfo, exists?.StatusMessage ?? Messages.OrganizationNotOnServer);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, ExchangeRole, serverRoleDetails);
                organization.DefaultDomain = orgInfo.MailDomainName;
                organization.MailboxDatabaseName = orgInfo.MailboxDatabaseName;
                organization.MailboxDatabaseId = orgInfo.MailboxDatabaseId;
                organization.TotalMailDomains = string.IsNullOrEmpty(orgInfo.MailDomainName) ? 0 : 1;
                scope.Repository<Organization>().Insert(organization);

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
                scope.Commit();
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
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, ExchangeRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var pdto = new ExchangeOrganizationPDto { OrganizationName = orgInfo.SystemName, MailDomainName = orgInfo.DefaultDomain, MailboxDatabase = orgInfo.MailboxDatabaseName };
                var endpoint = ExchangeOf(serverRoleDetails, pdto);
                pdto.OrganizationalUnit = "OU=" + orgInfo.SystemName + "," + pdto.RootOU;
                var made = endpoint.CreateVirtualOrganization(pdto);
                if (made == null || !made.IsSucceed)
                {
                    return Refuse(orgInfo, made?.StatusMessage ?? Messages.Failure);
                }

                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, ExchangeRole, serverRoleDetails);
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
                scope.Commit();
                return ToDto(scope, organization);
            }
        }

        /// <summary>
        /// Deletes an Exchange organization: on the Exchange server first (its recipients go with
        /// it), then the organization and its mailboxes are dropped.
        /// </summary>
        /// <param name="orgDelDto"></param>
        /// <returns></returns>
        public StatusDto DeleteExchangeOrganization(OrganizationDeleteDto orgDelDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(orgDelDto.OrganizationId);
                if (organization == null)
                {
                    return Refused(Messages.OrganizationNotFound);
                }
                var pdto = new ExchangeOrganizationPDto { OrganizationName = organization.SystemName, OrganizationalUnit = organization.OUPath, MailDomainName = organization.DefaultDomain };
                var deleted = ExchangeOf(ServerRole(organization.ServerRoleId), pdto).DeleteVirtualOrganization(pdto);
                if (deleted == null || !deleted.IsSucceed)
                {
                    return Refused(deleted?.StatusMessage ?? Messages.Failure);
                }
                foreach (var mailbox in scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organization.OrganizationId).ToList())
                {
                    scope.Repository<ExgMailbox>().Delete(mailbox);
                }
                scope.Repository<Organization>().Delete(organization);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.OrganizationDeleted };
            }
        }

        /// <summary>
        /// The ActiveSync mailbox policies of the organization's Exchange server.
        /// </summary>
        public ActiveSyncPoliciesDto GetOrganizationAllActiveSyncPolicies(int organizationId)
        {
            var organization = GetOrganization(organizationId);
            if (organization == null)
            {
                return new ActiveSyncPoliciesDto { IsSuccess = false, Message = Messages.OrganizationNotFound };
            }
            var pdto = new ExchangeSettingsPDto();
            var policies = ExchangeOf(ServerRole(organization.ServerRoleId), pdto).GetAllActiveSyncPoliciesSettings(pdto);
            return new ActiveSyncPoliciesDto
            {
                IsSuccess = policies != null,
                ActiveSyncPolicies = (policies?.Policies ?? new List<string>()).Select(p => new ActiveSyncPolicyDto { Name = p }).ToList()
            };
        }

        /// <summary>
        /// Keeps a SharePoint organization of the owner on the SharePoint role; its site
        /// collections are made in it.
        /// </summary>
        public SharePointOrganizationDto AddSharePointOrganization(SharePointOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, SharePointRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, SharePointRole, serverRoleDetails);
                organization.DomainName = orgInfo.DomainName;
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.IsSuccess = true;
                return orgInfo;
            }
        }

        public StatusDto DeleteSharePointOrganization(OrganizationDeleteDto orgDelDto)
        {
            return DeleteKept(orgDelDto.OrganizationId, SharePointRole);
        }

        /// <summary>
        /// Keeps a Skype organization of the owner on the Skype role; its SIP domains and users are
        /// made in it.
        /// </summary>
        public SkypeOrganizationDto AddSkypeOrganization(SkypeOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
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

        public StatusDto DeleteSkypeOrganization(OrganizationDeleteDto orgDelDto)
        {
            return DeleteKept(orgDelDto.OrganizationId, SkypeRole);
        }

        /// <summary>
        /// Makes an organization's organizational unit under the Active Directory role's root OU,
        /// its users' UPN suffix the organization suffix, and keeps it.
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ActiveDirectoryOrganizationDto AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, ActiveDirectoryRole) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }
                var pdto = new ActiveDirectoryOrganizationPDto { OrganizationName = orgInfo.SystemName, DomainName = orgInfo.OrganizationSuffix ?? orgInfo.DomainName };
                var endpoint = ActiveDirectoryOf(serverRoleDetails, pdto);
                pdto.OrganizationalUnit = "OU=" + orgInfo.SystemName + "," + pdto.RootOU;
                var made = endpoint.CreateActiveDirectoryOrganization(pdto);
                if (made == null || !made.IsSucceed)
                {
                    return Refuse(orgInfo, made?.StatusMessage ?? Messages.Failure);
                }
                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, ActiveDirectoryRole, serverRoleDetails);
                organization.OUPath = pdto.OrganizationalUnit;
                organization.DomainName = orgInfo.DomainName;
                organization.OrganizationSuffix = pdto.DomainName;
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.IsSuccess = true;
                return orgInfo;
            }
        }

        /// <summary>
        /// Makes a sub-OU of an Active Directory organization's OU.
        /// </summary>
        /// <param name="orgInfo"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public ActiveDirectorySubOrganizationDto AddActiveDirectorySubOrganization(ActiveDirectorySubOrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            var organization = GetOrganization(orgInfo.OrganizationId);
            if (organization == null)
            {
                return Refuse(orgInfo, Messages.OrganizationNotFound);
            }
            var pdto = new ActiveDirectoryOrganizationPDto { OrganizationName = organization.SystemName, OrganizationalUnit = "OU=" + orgInfo.OUName + "," + organization.OUPath, DomainName = organization.OrganizationSuffix };
            var made = ActiveDirectoryOf(serverRoleDetails ?? ServerRole(organization.ServerRoleId), pdto).CreateActiveDirectoryOrganization(pdto);
            if (made == null || !made.IsSucceed)
            {
                return Refuse(orgInfo, made?.StatusMessage ?? Messages.Failure);
            }
            orgInfo.SystemName = organization.SystemName;
            orgInfo.IsSuccess = true;
            orgInfo.Message = pdto.OrganizationalUnit;
            return orgInfo;
        }

        /// <summary>
        /// Deletes an Active Directory organization: its OU with all it holds, then the
        /// organization and the users, contacts and groups kept for it.
        /// </summary>
        public StatusDto DeleteActiveDirectoryOrganization(OrganizationDeleteDto orgDelDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(orgDelDto.OrganizationId);
                if (organization == null || !string.Equals(organization.RoleName, ActiveDirectoryRole, StringComparison.OrdinalIgnoreCase))
                {
                    return Refused(Messages.OrganizationNotFound);
                }
                var pdto = ActiveDirectoryOrganization(organization);
                var deleted = ActiveDirectoryOf(organization.ServerRoleId, pdto).DeleteActiveDirectoryOrganization(pdto);
                if (deleted == null || !deleted.IsSucceed)
                {
                    return Refused(deleted?.StatusMessage ?? Messages.Failure);
                }
                // the users, contacts and groups went with the OU
                foreach (var adObject in scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organization.OrganizationId).ToList())
                {
                    scope.Repository<ActiveDirectoryObject>().Delete(adObject);
                }
                scope.Repository<Organization>().Delete(organization);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.OrganizationDeleted };
            }
        }

        /// <summary>
        /// The distribution lists of the organization on the Exchange server, with their addresses.
        /// </summary>
        public ExchangeRecipientListDto GetAllListsOfUserMailboxWithDetails(int serverRoleId, string organizationName, string OuPath)
        {
            var pdto = new ExchangeGroupSettingPDto { OrganizationName = organizationName, OrganizationalUnit = OuPath };
            var lists = ExchangeOf(ServerRole(serverRoleId), pdto).GetAllLists(pdto);
            return new ExchangeRecipientListDto
            {
                IsSuccess = lists != null,
                ExchangeRecipients = (lists?.Groups ?? new List<ExchangeGroupSettingPDto>()).Select(g => new ExchangeRecipientDto { EmailAddress = g.PrimarySmtpAddress, DisplayName = g.DisplayName }).ToList()
            };
        }

        #region Private Methods

        internal static bool Matches(string value, string search)
        {
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        internal static T Refuse<T>(T result, string message) where T : StatusDto
        {
            result.IsSuccess = false;
            result.ErrorCode = message;
            result.Message = message;
            return result;
        }

        internal static StatusDto Refused(string message)
        {
            return new StatusDto { IsSuccess = false, ErrorCode = message, Message = message };
        }

        private static Organization Existing(UnitOfWorkScope scope, string systemName, string roleName)
        {
            return scope.Repository<Organization>().FirstOrDefault(o => string.Equals(o.SystemName, systemName, StringComparison.OrdinalIgnoreCase)
                                                                      && string.Equals(o.RoleName, roleName, StringComparison.OrdinalIgnoreCase));
        }

        private static Organization GetOrganization(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Organization>().GetById(organizationId);
            }
        }

        private static Organization Find(Func<Organization, bool> predicate)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Organization>().GetAll().FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// A new organization of the owner on the role (not yet stored), named after its owner and
        /// the role's server.
        /// </summary>
        private static Organization NewOrganization(UnitOfWorkScope scope, string systemName, int ownerId, int apiUserId, string roleName, ServerRoleDto role)
        {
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
        /// The organization as the routes give it, with the recipients it holds counted.
        /// </summary>
        private OrganizationDto ToDto(UnitOfWorkScope scope, Organization organization)
        {
            var dto = Mapper.Map<OrganizationDto>(organization);
            dto.Provider = organization.RoleName;
            dto.OWAAccess = "Yes";
            var mailboxes = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organization.OrganizationId).ToList();
            dto.TotalMailboxes = mailboxes.Count(m => !IsResourceMailbox(m.MailboxType));
            var directoryObjects = scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organization.OrganizationId).Select(o => o.ActiveDirectoryObjectType).ToList();
            dto.TotalAdUsers = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.UserType);
            dto.TotalAdContacts = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.ContactType);
            dto.TotalAdGroups = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.GroupType);
            dto.OUPath = organization.OUPath;
            dto.IsSuccess = true;
            return dto;
        }

        internal static bool IsResourceMailbox(string mailboxType)
        {
            return string.Equals(mailboxType, "Room", StringComparison.OrdinalIgnoreCase) || string.Equals(mailboxType, "Equipment", StringComparison.OrdinalIgnoreCase);
        }

        private StatusDto DeleteKept(int organizationId, string roleName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (organization == null || !string.Equals(organization.RoleName, roleName, StringComparison.OrdinalIgnoreCase))
                {
                    return Refused(Messages.OrganizationNotFound);
                }
                scope.Repository<Organization>().Delete(organization);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.OrganizationDeleted };
            }
        }

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        private IExchangeServerEndpoint ExchangeOf(ServerRoleDto role, ExchangeSettingsPDto pdto)
        {
            var exchange = role?.ExchangeRoleSettings ?? throw new InvalidOperationException(Messages.NotAnExchangeRole);
            pdto.HostName = exchange.HostName;
            pdto.DomainController = exchange.DomainController;
            pdto.AdminName = exchange.AdministratorLogin;
            pdto.AdminPassword = exchange.AdministratorPassword;
            pdto.RootOU = exchange.RootOu;
            return Endpoints.GetExchangeServerEndpoint(ResolveType<IServersTransaction>().GetServerDetails(role.ServerId));
        }

        private static ActiveDirectoryOrganizationPDto ActiveDirectoryOrganization(Organization organization)
        {
            return new ActiveDirectoryOrganizationPDto { OrganizationName = organization.SystemName, OrganizationalUnit = organization.OUPath, DomainName = organization.OrganizationSuffix };
        }

        private IActiveDirectoryEndpoint ActiveDirectoryOf(int serverRoleId, ActiveDirectorySettingsPDto pdto)
        {
            return ActiveDirectoryOf(ServerRole(serverRoleId), pdto);
        }

        /// <summary>
        /// The domain controller of an Active Directory role (or of the directory an Exchange role
        /// works in), the settings given filled with its account and root OU.
        /// </summary>
        private IActiveDirectoryEndpoint ActiveDirectoryOf(ServerRoleDto role, ActiveDirectorySettingsPDto pdto)
        {
            var directory = role?.ActiveDirectoryRoleSettings;
            var exchange = role?.ExchangeRoleSettings;
            if (directory == null && exchange == null)
            {
                throw new InvalidOperationException(Messages.NotAnActiveDirectoryRole);
            }
            pdto.DomainController = directory?.DomainController ?? exchange.DomainController;
            pdto.AdminName = directory?.ADAdmin ?? exchange.DomainAdministrator;
            pdto.AdminPassword = directory?.ADAdminPassword ?? exchange.DomainPassword;
            pdto.RootOU = directory?.RootOu ?? exchange.RootOu;
            return Endpoints.GetActiveDirectoryEndpoint(ResolveType<IServersTransaction>().GetServerDetails(role.ServerId));
        }

        private static ExchangeRecipientListDto RecipientsOf(ExchangeRecipientListPDto recipients)
        {
            return new ExchangeRecipientListDto
            {
                IsSuccess = recipients != null,
                ExchangeRecipients = (recipients?.Recipients ?? new Dictionary<string, string>()).Select(r => new ExchangeRecipientDto { EmailAddress = r.Key, DisplayName = r.Value }).ToList()
            };
        }

        #endregion
    }
}
