/*
 * Declares domain registration operations in two groups. The first takes request DTOs for
 * registrar actions (availability, registration, transfer, renewal, locks, name servers, contacts,
 * privacy) and for looking up, deleting or manually adding registered domains. The Routes group
 * addresses the same kinds of action by registration id and API user id. It returns bool for
 * changes and DTOs for reads. One overload of GetAllRegisteredDomains takes its filter as an
 * expression tree over the RegisteredDomains entity.
 */
using System;
using System.Linq.Expressions;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDomainRegistrationTransaction
    {
        DomainAvailabilityReturnDto CheckDomain(DomainAvailabilityDto inputDto);
        RegisteredDomainDto RegisterDomain(RegisteredDomainDto inputDto);
        DomainDto GetDomainLockStatus(DomainDto inputDto);
        StatusDto SetDomainLockStatus(DomainLockStatusDto inputDto);
        DomainDto RenewServices(DomainDto inputDto);
        DomainDto GetOrderStatus(DomainDto inputDto);
        DomainDto PurchaseService(DomainDto inputDto);
        DomainDto EnableEnomPrivacy(DomainDto inputDto);
        DomainChangePasswordDto SetDomainPassword(DomainChangePasswordDto inputDto);
        StatusDto ChangeNameServer(DomainNameServersDto inputDto);
        DomainDto GetWPPSInfo(DomainDto inputDto);
        DomainDto TransferDomain(DomainDto inputDto);
        DomainContactsDto GetWhoisInfo(DomainDto inputDto);
        DomainDto GetAllDomainsUnderAnAccount(DomainDto inputDto);
        StatusDto EmailEppKeyToRegistrant(int registrationId);
        StatusDto ChangeContacts(DomainContactDto inputDto);
        StatusDto ExtendDuration(DomainRenewDto inputDto);

        /// <summary>
        /// Lists registered domains from search criteria alone; the Routes overload also takes an
        /// entity predicate.
        /// </summary>
        RegisteredDomainsDto GetAllRegisteredDomains(RegisteredDomainSearchDto usersSearch);
        /// <summary>
        /// The single-argument lookup; the Routes overload also takes the API user id.
        /// </summary>
        RegisteredDomainDto GetRegisteredDomainDetails(int registrationId);

        /// <summary>
        /// Takes the API user making the deletion alongside the registration id.
        /// </summary>
        StatusDto DeleteRegisteredDomain(int registrationId, int apiUserId);

        AddRegisteredDomainDto AddDomain(AddRegisteredDomainDto inputDto);

        #region Routes

        /// <summary>
        /// The registered domains matching the predicate (not deleted), a page of them.
        /// </summary>
        RegisteredDomainsDto GetAllRegisteredDomains(RegisteredDomainSearchDto searchDto, Expression<Func<RegisteredDomains, bool>> predicate);
        /// <summary>
        /// Takes only a domain name, where CheckDomain takes a request DTO.
        /// </summary>
        DomainAvailabilityReturnDto CheckDomainAvailability(string domainName);

        /// <summary>
        /// A domain's details, null unless the user registered it or it is registered for the user;
        /// so for the members below, which answer false.
        /// </summary>
        RegisteredDomainDto GetRegisteredDomainDetails(int registrationId, int apiUserId);
        /// <summary>
        /// Takes the registration id and API user id apart from the request DTO, unlike
        /// SetDomainPassword, and returns only a bool.
        /// </summary>
        bool ChangePassword(int registrationId, DomainChangePasswordDto inputDto, int apiUserId);
        bool ChangeNameServers(int registrationId, DomainNameServersDto inputDto, int apiUserId);
        bool ChangeDomainLockStatus(int registrationId, DomainLockStatusDto inputDto, int apiUserId);
        bool EmailEPPCode(int registrationId, int apiUserId);
        bool RenewDomain(int registrationId, DomainRenewDto inputDto, int apiUserId);
        /// <summary>
        /// A read, so it returns the contacts DTO instead of a bool.
        /// </summary>
        DomainContactsDto GetWhoIsDetails(int registrationId, int apiUserId);
        /// <summary>
        /// This member and the two after it share one signature, so the member called is what
        /// chooses which contact changes.
        /// </summary>
        bool AdministrativeContact(int registrationId, DomainContactDto inputDto, int apiUserId);
        bool TechnicalContact(int registrationId, DomainContactDto inputDto, int apiUserId);
        bool RegistrantContact(int registrationId, DomainContactDto inputDto, int apiUserId);

        #endregion
    }
}
