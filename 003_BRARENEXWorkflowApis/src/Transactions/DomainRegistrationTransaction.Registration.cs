using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Utilities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The registered domains as the domain registration routes reach them: a domain by its
    /// registration id, for the user who registered it (its reseller) or its customer, at the
    /// registrar account of its reseller.
    /// </summary>
    public partial class DomainRegistrationTransaction
    {
        private UnitOfWorkScope _uow;

        /// <summary>
        /// The transaction's unit of work: the one it opened, while open; else the scope open around
        /// the call, or a new one (which the caller's using disposes).
        /// </summary>
        protected UnitOfWorkScope uow
        {
            get => _uow == null || _uow.IsDisposed ? (_uow = UnitOfWorkScope.Current ?? new UnitOfWorkScope()) : _uow;
            set => _uow = value;
        }

        #region Routes

        public RegisteredDomainsDto GetAllRegisteredDomains(RegisteredDomainSearchDto searchDto, Expression<Func<RegisteredDomains, bool>> predicate)
        {
            searchDto = searchDto ?? new RegisteredDomainSearchDto();
            searchDto.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                var all = scope.RegisteredDomainRepository.FindBy(predicate).Where(d => !d.IsDeleted && (searchDto.OwnerId == 0 || d.UserId == searchDto.OwnerId)).ToList();
                return new RegisteredDomainsDto
                {
                    TotalRecords = all.Count,
                    RegisteredDomains = all.OrderByDescending(d => d.RegisteredDomainId)
                        .Skip((searchDto.CurrentPage - 1) * searchDto.PageSize)
                        .Take(searchDto.PageSize)
                        .Select(AutoMapperWrapper.MapObject<RegisteredDomains, RegisteredDomainDto>)
                        .ToList()
                };
            }
        }

        /// <summary>
        /// Whether the name is free at the registrar, asked with the host's registrar account.
        /// </summary>
        public DomainAvailabilityReturnDto CheckDomainAvailability(string domainName)
        {
            return CheckDomain(new DomainAvailabilityDto { Domain = domainName, Tld = string.Empty, UserId = AppSettings.Instance.HostUserId, CultureId = ResourceHelpers.DefaultCulture });
        }

        public RegisteredDomainDto GetRegisteredDomainDetails(int registrationId, int apiUserId)
        {
            return GetOwnedDomain(registrationId, apiUserId) == null ? null : GetRegisteredDomainDetails(registrationId);
        }

        public bool ChangePassword(int registrationId, DomainChangePasswordDto inputDto, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            SetRegistrarLogin(domain, inputDto);
            inputDto.NewDomainPassword = inputDto.Password;
            return SetDomainPassword(inputDto).ServiceResponse.ResultCollection.Any();
        }

        public bool ChangeNameServers(int registrationId, DomainNameServersDto inputDto, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            SetRegistrarLogin(domain, inputDto);
            inputDto.NsName1 = inputDto.NsName1 ?? inputDto.PNameServer;
            inputDto.NsName2 = inputDto.NsName2 ?? inputDto.SNameServer;
            if (!ChangeNameServer(inputDto).IsSuccess)
            {
                return false;
            }
            domain.NameServer1 = inputDto.NsName1;
            domain.NameServer2 = inputDto.NsName2;
            UpdateDomain(domain);
            return true;
        }

        public bool ChangeDomainLockStatus(int registrationId, DomainLockStatusDto inputDto, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            SetRegistrarLogin(domain, inputDto);
            inputDto.BasicDomainService = IsLocked(inputDto.LockStatus) ? 1 : 0;
            if (!SetDomainLockStatus(inputDto).IsSuccess)
            {
                return false;
            }
            domain.LockStatus = inputDto.BasicDomainService == 1 ? "Locked" : "Unlocked";
            UpdateDomain(domain);
            return true;
        }

        public bool EmailEPPCode(int registrationId, int apiUserId)
        {
            return GetOwnedDomain(registrationId, apiUserId) != null && EmailEppKeyToRegistrant(registrationId).IsSuccess;
        }

        public bool RenewDomain(int registrationId, DomainRenewDto inputDto, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            var years = inputDto.RegisterDuration > 0 ? inputDto.RegisterDuration : 1;
            var request = new DomainDto { NumYear = years };
            SetRegistrarLogin(domain, request);
            if (!RenewServices(request).ServiceResponse.ResultCollection.Any())
            {
                return false;
            }
            domain.RegisterDuration += years;
            domain.ExpirationDate = (domain.ExpirationDate ?? DateTime.UtcNow).AddYears(years);
            UpdateDomain(domain);
            return true;
        }

        /// <summary>
        /// The domain's contacts as the registrar holds them, or null where it answers none.
        /// </summary>
        public DomainContactsDto GetWhoIsDetails(int registrationId, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return null;
            }
            var request = new DomainDto();
            SetRegistrarLogin(domain, request);
            var result = GetWhoisInfo(request);
            if (result.ServiceResponse.ErrorCollection.Any())
            {
                return null;
            }
            result.RegistrationId = registrationId;
            result.DomainName = $"{domain.SecondLevelDomain}.{domain.TopLevelDomain}";
            result.RegistrationDate = domain.RegistrationDate?.ToString("yyyy-MM-dd");
            result.ExpirationDate = domain.ExpirationDate?.ToString("yyyy-MM-dd");
            result.PNameServer = domain.NameServer1;
            result.SNameServer = domain.NameServer2;
            result.RegistrantContact = WithCountry(result.Registrant);
            result.AdministrativeContact = WithCountry(result.Administration);
            result.TechnicalContact = WithCountry(result.Technical);
            return result;
        }

        public bool RegistrantContact(int registrationId, DomainContactDto inputDto, int apiUserId)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            SetRegistrarLogin(domain, inputDto);
            inputDto.RegistrantFirstName = inputDto.FName;
            inputDto.RegistrantLastName = inputDto.LName;
            inputDto.RegistrantAddress1 = inputDto.Address1;
            inputDto.RegistrantCity = inputDto.City;
            inputDto.RegistrantCountry = CountryCode(inputDto.Country);
            inputDto.StateProvince = StateName(inputDto.StateProvince);
            inputDto.RegistrantPostalCode = inputDto.PostalCode;
            inputDto.RegistrantPhone = inputDto.Phone;
            inputDto.RegistrantEmailAddress = inputDto.EmailAddress;
            return ChangeContacts(inputDto).IsSuccess;
        }

        public bool AdministrativeContact(int registrationId, DomainContactDto inputDto, int apiUserId)
        {
            return ChangeContact(registrationId, inputDto, apiUserId, "Admin");
        }

        public bool TechnicalContact(int registrationId, DomainContactDto inputDto, int apiUserId)
        {
            return ChangeContact(registrationId, inputDto, apiUserId, "Tech");
        }

        #endregion

        #region private methods

        /// <summary>
        /// The domain, when the user registered it (its reseller) or it is registered for the user.
        /// </summary>
        private RegisteredDomains GetOwnedDomain(int registrationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domain = scope.RegisteredDomainRepository.GetByID(registrationId);
                return domain != null && !domain.IsDeleted && (domain.EnomChannelId == apiUserId || domain.UserId == apiUserId) ? domain : null;
            }
        }

        private void UpdateDomain(RegisteredDomains domain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.RegisteredDomainRepository.Update(domain);
                scope.CommitChanges();
            }
        }

        /// <summary>
        /// The domain's names and its reseller's registrar login on a request to the registrar.
        /// </summary>
        private void SetRegistrarLogin(RegisteredDomains domain, dynamic request)
        {
            var registrarDetails = this.GetRegistrarCredentials(domain.EnomChannelId ?? domain.UserId, ResourceHelpers.DefaultCulture);
            request.UserId = registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.UserId : registrarDetails.DefaultRegistrars.UserId;
            request.UserPassword = registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.Password : registrarDetails.DefaultRegistrars.Password;
            request.SecondLevelDomain = domain.SecondLevelDomain;
            request.TopLevelDomain = domain.TopLevelDomain;
        }

        private static bool IsLocked(string lockStatus)
        {
            return lockStatus != null && (lockStatus == "1" || lockStatus.Equals("true", StringComparison.OrdinalIgnoreCase) || lockStatus.Equals("locked", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Changes the domain's administrative or technical contact at the registrar.
        /// </summary>
        private bool ChangeContact(int registrationId, DomainContactDto inputDto, int apiUserId, string contactType)
        {
            var domain = GetOwnedDomain(registrationId, apiUserId);
            if (domain == null)
            {
                return false;
            }
            SetRegistrarLogin(domain, inputDto);
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("ContactType", contactType.ToUpperInvariant());
            request.PropertyCollection.Add(contactType + "FirstName", inputDto.FName);
            request.PropertyCollection.Add(contactType + "LastName", inputDto.LName);
            request.PropertyCollection.Add(contactType + "Address1", inputDto.Address1);
            request.PropertyCollection.Add(contactType + "Address2", inputDto.Address2);
            request.PropertyCollection.Add(contactType + "City", inputDto.City);
            request.PropertyCollection.Add(contactType + "Country", CountryCode(inputDto.Country));
            request.PropertyCollection.Add(contactType + "StateProvince", StateName(inputDto.StateProvince));
            request.PropertyCollection.Add(contactType + "OrganizationName", inputDto.Organization);
            request.PropertyCollection.Add(contactType + "Fax", inputDto.Fax);
            request.PropertyCollection.Add(contactType + "PostalCode", inputDto.PostalCode);
            request.PropertyCollection.Add(contactType + "Phone", inputDto.Phone);
            request.PropertyCollection.Add(contactType + "EmailAddress", inputDto.EmailAddress);
            request.PropertyCollection.Add("OutputType", "XML");
            return Endpoints.ChangeContacts(request).ResultCollection.Count > 0;
        }

        /// <summary>
        /// The country as the registrar takes it, its two-letter code, of the panel's country id (a
        /// value that is no id goes as it is).
        /// </summary>
        private string CountryCode(string country)
        {
            return int.TryParse(country, out var id) ? GetCountry(id)?.Abbrivation ?? country : country;
        }

        /// <summary>
        /// The state as the registrar takes it, its name, of the panel's state id (the contact forms' list; a state
        /// typed goes as it is).
        /// </summary>
        private static string StateName(string state)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return int.TryParse(state, out var id) ? scope.Repository<State>().FirstOrDefault(s => s.StateId == id)?.StateName ?? state : state;
            }
        }

        /// <summary>
        /// A contact as the registrar answers it, its country's code shown (CountryAbbrevation) and its
        /// country named by the panel's id, as the contact forms choose it.
        /// </summary>
        private static DomainContactDto WithCountry(DomainContactDto contact)
        {
            if (contact != null)
            {
                contact.CountryAbbrevation = contact.Country;
                using (var scope = new UnitOfWorkScope())
                {
                    contact.Country = scope.Repository<Country>().FirstOrDefault(c => c.Abbrivation == contact.CountryAbbrevation)?.CountryId.ToString() ?? contact.Country;
                }
            }
            return contact;
        }

        /// <summary>
        /// Keeps the domain the registrar registered, for its customer under the reseller who registered it.
        /// </summary>
        private void SaveRegisteredDomain(RegisteredDomainDto inputDto, ResponseDto response)
        {
            string orderId;
            response.PropertyCollection.TryGetValue("OrderID", out orderId);
            var years = inputDto.RegisterDuration > 0 ? inputDto.RegisterDuration : 1;
            using (var scope = new UnitOfWorkScope())
            {
                var tld = scope.DomainTldRepository.FindBy((DomainTLDs t) => !t.IsDeleted && (t.TLDName ?? string.Empty).TrimStart('.') == (inputDto.TopLevelDomain ?? string.Empty).TrimStart('.')).FirstOrDefault();
                var domain = scope.RegisteredDomainRepository.Insert(new RegisteredDomains
                {
                    UserId = inputDto.UserId > 0 ? inputDto.UserId : inputDto.ApiUserId,
                    EnomChannelId = inputDto.ApiUserId,
                    TldId = tld?.TLDId,
                    CultureId = ResourceHelpers.DefaultCulture,
                    SecondLevelDomain = inputDto.SecondLevelDomain,
                    TopLevelDomain = (inputDto.TopLevelDomain ?? string.Empty).TrimStart('.'),
                    RegisterDuration = years,
                    RegistrationDate = DateTime.UtcNow,
                    ExpirationDate = DateTime.UtcNow.AddYears(years),
                    OrderId = orderId,
                    NameServer1 = inputDto.PNameServer ?? inputDto.NameServer1,
                    NameServer2 = inputDto.SNameServer ?? inputDto.NameServer2,
                    LockStatus = "Unlocked"
                });
                scope.CommitChanges();
                inputDto.RegistrationId = domain.RegisteredDomainId;
                inputDto.OrderId = orderId;
            }
        }

        #endregion
    }
}
