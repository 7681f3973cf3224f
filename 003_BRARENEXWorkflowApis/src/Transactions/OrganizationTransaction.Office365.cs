using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Crud.Factory;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Office 365 tenants, offers, customers and partners of the organizations transaction (the rest of the
    /// class is in OrganizationTransaction.cs).
    /// </summary>
    public partial class OrganizationTransaction : Office365BaseTransaction, IOrganizationTransaction
    {
        /// <summary>
        /// The role name the Office 365 organizations are kept under.
        /// </summary>
        public const string Office365Role = "Office365";

        /// <summary>
        /// Transfers the ownership of an office 365 organization to a partner
        /// </summary>
        /// <param name="newOwnerId"></param>
        /// <param name="organizationDetails"></param>
        /// <returns></returns>
        public TransferO365OrganizationResponseDto TransferO365Organization(int newOwnerId, O365OrganizationDto organizationDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var orgDb = Office365Organization(scope, organizationDetails.OrganizationId);
                if (orgDb == null)
                {
                    return Refuse(new TransferO365OrganizationResponseDto(), Messages.OrganizationNotFound);
                }

                // A newOwnerId of 0, or one equal to the current owner, skips the transfer and
                // reports success.
                if (newOwnerId != 0 && orgDb.OwnerId != newOwnerId)
                {
                    // transfer the org and its subscriptions to the new owner
                    orgDb.OwnerId = newOwnerId;
                    orgDb.OwnerName = scope.Repository<User>().GetById(newOwnerId)?.UserName;
                    scope.Repository<Organization>().Update(orgDb);
                    foreach (var subscription in scope.Repository<O365Subscription>().Where(s => s.OrganizationId == orgDb.OrganizationId).ToList())
                    {
                        subscription.OwnerId = newOwnerId;
                        scope.Repository<O365Subscription>().Update(subscription);
                    }
                    scope.Commit();
                }

                return new TransferO365OrganizationResponseDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }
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
            using (var scope = new UnitOfWorkScope())
            {
                var organization = Office365Organization(scope, organizationId);
                if (organization == null)
                {
                    return Refuse(new O365OrganizationDto(), Messages.OrganizationNotFound);
                }

                var organizationDetails = ToO365Dto(scope, organization);
                organizationDetails.Subscriptions = ResolveType<IO365SubscriptionTransaction>()
                    .ListO365Subscription(new SubscriptionSearchDto { OrganizationId = organizationId }).Subscriptions;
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
            using (var scope = new UnitOfWorkScope())
            {
                var orgToDelete = Office365Organization(scope, organizationId);
                if (orgToDelete == null)
                {
                    return Refused(Messages.OrganizationNotFound);
                }

                #region Task-1: Delete from Office 365
                var settings = new Office365CspSettingsPDto();
                var response = Office365Of(ServerRole(orgToDelete.ServerRoleId), settings)
                    .DeleteOffice365Organization(new Office365DeleteOrganizationPDto { Settings = settings, CustomerId = orgToDelete.OrganizationMSOLId });
                if (response == null || !response.IsSucceed)
                {
                    return Refused(response?.StatusMessage ?? Messages.Failure);
                }
                #endregion

                #region Task-2: Delete from Database
                foreach (var subscription in scope.Repository<O365Subscription>().Where(s => s.OrganizationId == organizationId).ToList())
                {
                    scope.Repository<O365Subscription>().Delete(subscription);
                }
                scope.Repository<Organization>().Delete(orgToDelete);
                scope.Commit();
                #endregion

                return new StatusDto { IsSuccess = true, Message = Messages.OrganizationDeleted };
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
            var results = Endpoints.GetOffice365Endpoint(serverIp).CheckConnectivity(CspSettings(serverDetails, new Office365CspSettingsPDto()));

            // Either way a fresh status is returned. Only the error code from the check
            // survives on failure.
            if (results == null || !results.IsSucceed)
            {
                return new StatusDto() { IsSuccess = false, ErrorCode = results?.StatusCode.ToString(), Message = "Unable to connect to Office 365" };
            }
            return new StatusDto() { IsSuccess = true, ErrorCode = "0", Message = "Successfully connected to Office 365" };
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
            using (var scope = new UnitOfWorkScope())
            {
                Office365OfferDto last = null;
                // loop through each of the offer and keep it, or update the one kept
                foreach (var o in offersList.Offers)
                {
                    var existingOffer = scope.Repository<O365Offer>().FirstOrDefault(a => a.OfferId == o.OfferId && a.OwnerId == offersList.OwnerId);
                    var offer = existingOffer ?? new O365Offer { OfferId = o.OfferId, OwnerId = offersList.OwnerId, AddedBy = offersList.AddedBy };
                    offer.Name = o.Name;
                    offer.Description = o.Description;
                    offer.Category = o.Category;
                    offer.BillingCycle = o.SupportedBillingCycles.FirstOrDefault();
                    offer.MaxQuantity = o.MaxQuantity;
                    offer.IsUsageBased = o.IsUsageBased;
                    offer.ResourceId = o.ResourceId;
                    offer.TenantId = offersList.TenantId;
                    if (existingOffer == null)
                        scope.Repository<O365Offer>().Insert(offer);
                    else
                        scope.Repository<O365Offer>().Update(offer);
                    last = o;
                }
                scope.Commit();

                // return the last offer of the list
                return last == null ? Refuse(new Office365OfferDto(), Messages.Office365OfferNotFound) : Done(last);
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
            using (var scope = new UnitOfWorkScope())
            {
                var offerDetails = scope.Repository<O365Offer>().FirstOrDefault(o => o.OfferId == offerId && o.OwnerId == ownerId);
                if (offerDetails == null)
                {
                    return Refused(Messages.Office365OfferNotFound);
                }
                scope.Repository<O365Offer>().Delete(offerDetails);
                scope.Commit();
                return new StatusDto() { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Gets all office 365 customers
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365CustomerListDto GetAllO365Customers(GetO365CustomerDto customerDto)
        {
            var settings = new Office365CspSettingsPDto();
            var customers = Office365Of(ServerRole(customerDto.ServerRoleId), settings).GetAllCustomers(settings);
            // With a name, only the customers whose company name holds it are listed.
            var allOrganizations = (customers?.Customers ?? new List<Office365OrganizationPDto>())
                .Where(c => Matches(c.CompanyName, customerDto.CompanyName))
                .Select(c => new O365CustomerDto { CompanyName = c.CompanyName, TenantId = c.CustomerId, ServerRoleId = customerDto.ServerRoleId, OwnerId = customerDto.OwnerId })
                .ToList();
            return new O365CustomerListDto { IsSuccess = true, Organizations = allOrganizations, TotalRecords = allOrganizations.Count };
        }

        /// <summary>
        /// Import an office365 customer
        /// </summary>
        /// <param name="customerDto"></param>
        /// <returns></returns>
        public O365OrganizationDto ImportO365Customers(O365CustomerDto customerDto)
        {
            var role = ServerRole(customerDto.ServerRoleId);
            var settings = new Office365CspSettingsPDto();
            var customer = Office365Of(role, settings).GetCustomerDetails(new Office365OrganizationPDto { Settings = settings, CustomerId = customerDto.TenantId });
            if (customer == null)
            {
                return Refuse(new O365OrganizationDto(), Messages.OrganizationNotFound);
            }

            using (var scope = new UnitOfWorkScope())
            {
                // If the organisation is kept already, it is returned as it stands.
                var existing = scope.Repository<Organization>().FirstOrDefault(o => o.IsO365Organization && o.OrganizationMSOLId == customer.CustomerId);
                if (existing != null)
                {
                    return ToO365Dto(scope, existing);
                }

                var organization = NewOrganization(scope, customer.DomainPrefix ?? customer.CompanyName, customerDto.OwnerId, customerDto.AddedBy, Office365Role, role);
                Fill(organization, customer);
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                return ToO365Dto(scope, organization);
            }
        }

        /// <summary>
        /// Retrieves the Office 365 organisations PFMAILBOXES for this server proxy
        /// </summary>
        /// <param name="o365PfMailboxSearchDto"></param>
        /// <returns></returns>
        public ExchangePfMailboxesDto GetAllOffice365OrganizationPfMailboxes(Office365PfMailboxSearchDto o365PfMailboxSearchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // the organization's public folder mailboxes
                var pfMailboxes = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == o365PfMailboxSearchDto.OrganizaionId
                                                                         && m.MailboxType == "PublicFolder").ToList();
                return new ExchangePfMailboxesDto
                {
                    IsSuccess = true,
                    PfMailboxes = pfMailboxes.Select(m => new ExchangePfMailboxDto
                    {
                        ServerRoleId = o365PfMailboxSearchDto.ServerRoleId,
                        PfMailboxName = m.DisplayName,
                        PrimarySmtpAddress = m.EmailAddress
                    }).ToList(),
                    TotalRecords = pfMailboxes.Count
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

        /// <summary>
        /// Adds the customer's organization (tenant) in Office 365 through the partner account of the role, and keeps it.
        /// </summary>
        public O365OrganizationDto AddOffice365Organization(O365OrganizationDto orgInfo, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                if (Existing(scope, orgInfo.SystemName, Office365Role) != null)
                {
                    return Refuse(orgInfo, Messages.OrganizationExists);
                }

                var settings = new Office365CspSettingsPDto();
                var customer = Office365Of(serverRoleDetails, settings).AddOffice365Organization(new Office365OrganizationPDto
                {
                    Settings = settings,
                    CompanyName = orgInfo.SystemName,
                    DomainPrefix = orgInfo.PrimaryDomainPrefix,
                    DefaultDomain = orgInfo.DefaultDomain,
                    Region = orgInfo.Region,
                    FirstName = orgInfo.FirstName,
                    LastName = orgInfo.LastName,
                    EmailAddress = orgInfo.EmailAddress,
                    PhoneNumber = orgInfo.PhoneNumber,
                    AddressLine1 = orgInfo.AddressLine1,
                    AddressLine2 = orgInfo.AddressLine2,
                    City = orgInfo.City,
                    State = orgInfo.State,
                    ZipCode = orgInfo.ZipCode
                });
                if (customer == null || string.IsNullOrEmpty(customer.CustomerId))
                {
                    return Refuse(orgInfo, Messages.Failure);
                }

                var organization = NewOrganization(scope, orgInfo.SystemName, orgInfo.OwnerId, orgInfo.ApiUserId, Office365Role, serverRoleDetails);
                Fill(organization, customer);
                scope.Repository<Organization>().Insert(organization);
                scope.Commit();
                orgInfo.OrganizationId = organization.OrganizationId;
                orgInfo.OrganizationMSOLId = organization.OrganizationMSOLId;
                orgInfo.PrimaryDomainPrefix = organization.PrimaryDomainPrefix;
                orgInfo.DefaultDomain = organization.DefaultDomain;
                orgInfo.IsSuccess = true;
                return orgInfo;
            }
        }

        #region Office 365 helpers

        internal static Organization Office365Organization(UnitOfWorkScope scope, int organizationId)
        {
            var organization = scope.Repository<Organization>().GetById(organizationId);
            return organization != null && organization.IsO365Organization ? organization : null;
        }

        private static T Done<T>(T result) where T : StatusDto
        {
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// The tenant as Office 365 gave it, on the organization kept for it.
        /// </summary>
        internal static void Fill(Organization organization, Office365OrganizationPDto customer)
        {
            organization.IsO365Organization = true;
            organization.IsMSOLOrganization = true;
            organization.Name = customer.CompanyName ?? organization.Name;
            organization.OrganizationMSOLId = customer.CustomerId;
            organization.PrimaryDomainPrefix = customer.DomainPrefix;
            organization.DefaultDomain = customer.DefaultDomain;
            organization.DomainName = customer.DefaultDomain;
            organization.Region = customer.Region;
            organization.FirstName = customer.FirstName;
            organization.LastName = customer.LastName;
            organization.EmailAddress = customer.EmailAddress;
            organization.PhoneNumber = customer.PhoneNumber;
            organization.AddressLine1 = customer.AddressLine1;
            organization.AddressLine2 = customer.AddressLine2;
            organization.City = customer.City;
            organization.ZipCode = customer.ZipCode;
        }

        internal static O365OrganizationDto ToO365Dto(UnitOfWorkScope scope, Organization organization)
        {
            return new O365OrganizationDto
            {
                IsSuccess = true,
                OrganizationId = organization.OrganizationId,
                OwnerId = organization.OwnerId,
                OwnerName = organization.OwnerName,
                ServerRoleId = organization.ServerRoleId,
                ServerName = organization.ServerName,
                Provider = organization.RoleName,
                SystemName = organization.SystemName,
                Region = organization.Region,
                DefaultDomain = organization.DefaultDomain,
                AddressLine1 = organization.AddressLine1,
                AddressLine2 = organization.AddressLine2,
                City = organization.City,
                FirstName = organization.FirstName,
                LastName = organization.LastName,
                EmailAddress = organization.EmailAddress,
                PhoneNumber = organization.PhoneNumber,
                ZipCode = organization.ZipCode,
                OrganizationMSOLId = organization.OrganizationMSOLId,
                PrimaryDomainPrefix = organization.PrimaryDomainPrefix,
                IsResourceSync = organization.IsResourceSync,
                TotalMailDomains = organization.TotalMailDomains,
                TotalMailboxes = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organization.OrganizationId).Count(),
                TotalOffice365Users = organization.TotalOffice365Users,
                TotalSubscriptions = scope.Repository<O365Subscription>().Where(s => s.OrganizationId == organization.OrganizationId && !s.IsDeleted).Count()
            };
        }

        /// <summary>
        /// The partner account of the role's Office 365 settings, for the calls to Office 365.
        /// </summary>
        private static Office365CspSettingsPDto CspSettings(Office365ServerRole office365, Office365CspSettingsPDto settings)
        {
            settings.UserName = office365.CSPUserName;
            settings.Password = office365.CSPUserPassword;
            settings.ApplicationId = office365.ApplicationId;
            settings.ApplicationSecret = office365.ApplicationSecret;
            settings.ApplicationDomain = office365.ApplicationDomain;
            settings.PartnerServiceApiRoot = office365.PartnerServiceApiRoot;
            settings.DomainSuffix = office365.DomainSuffix;
            return settings;
        }

        /// <summary>
        /// The Office 365 endpoint of the role's server, with the role's partner account in the settings given.
        /// </summary>
        private IOffice365Endpoint Office365Of(ServerRoleDto role, Office365CspSettingsPDto settings)
        {
            return Office365Of(ResolveType<IServersTransaction>(), Endpoints, role, settings);
        }

        internal static IOffice365Endpoint Office365Of(IServersTransaction servers, IEndpointsTransaction endpoints, ServerRoleDto role, Office365CspSettingsPDto settings)
        {
            CspSettings(role?.Office365ServerSettings ?? throw new InvalidOperationException(Messages.Office365RoleNotFound), settings);
            return endpoints.GetOffice365Endpoint(servers.GetServerDetails(role.ServerId));
        }

        #endregion Office 365 helpers
    }
}
