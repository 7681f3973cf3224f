/*
 * Sends domain registrar commands on behalf of channel accounts and keeps a local record of
 * registered domains. Each public method that contacts the registrar builds a RequestDto of named
 * parameters and passes it to Endpoints, then turns the response's result, error and property
 * collections into a DTO or StatusDto. The registrar login comes either from the caller's DTO or
 * from GetRegistrarCredentials, which reads the channel's stored keys and the host user's system
 * keys. Stored domain rows are read, paged and soft-deleted through unit-of-work scopes kept in
 * the shared uow field. Country and state lookups check a cache before going to the repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Customer;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Utilities;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class DomainRegistrationTransaction : TransactionBase, IDomainRegistrationTransaction
    {
        /// <summary>
        /// Registrar gateway for the public methods that send requests. A caller may assign its own
        /// implementation first; otherwise the first such call on this instance creates an
        /// EndpointsTransaction, and later calls reuse it.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        #region private methods

        /// <summary>
        /// Reads both candidate registrar logins. ResellerRegistrars comes from four workspace keys
        /// stored for id, and DefaultRegistrars from four system keys stored for the host user.
        /// Callers choose between the two by comparing ResellerRegistrars.UseSSL with "False", so
        /// both sets are read on every call even though only one is used.
        /// </summary>
        private DomainRegistrationSettingsDto GetRegistrarCredentials(int id, int cultureId)
        {
            var result = new DomainRegistrationSettingsDto();
            var wsCredentialKeys = new List<string>
            {
                GeneralResource.HC_WorkspaceEnomCredentialSelectedDString,
                GeneralResource.HC_WorkspaceEnomUserIdString,
                GeneralResource.HC_WorkspaceEnomPasswordString,
                GeneralResource.HC_WorkspaceEnomUseSSLString
            };


            // Looked up for the given id, which callers pass as a channel id or an API user id.
            result.ResellerRegistrars = KeysService.GetKeyValue(id, wsCredentialKeys, cultureId).MapPropertyValues(result);

            var sysCredentialKeys = new List<string>
            {
                GeneralResource.HC_SystemEnomCredentialSelectedDString,
                GeneralResource.HC_SystemEnomUserIdString,
                GeneralResource.HC_SystemEnomPasswordString,
                GeneralResource.HC_SystemEnomUseSSLString
            };

            // The system-wide keys always belong to AppSettings' host user, so every channel falls
            // back to the same default login.
            result.DefaultRegistrars = KeysService.GetKeyValue(AppSettings.Instance.HostUserId, sysCredentialKeys, cultureId).MapPropertyValues(result);

            return result;


        }

        /// <summary>
        /// Returns a channel's registrant contact. It uses the stored workspace registrant keys
        /// when they hold a first name; otherwise it copies the details from the user record with
        /// that id and sets UseCustomerDetails to true to mark that source.
        /// </summary>
        private DomainRegistrantDto GetRegistrant(int id, int cultureId)
        {
            var result = new DomainRegistrantDto();
            result.RegistrantDetails = ServiceAreaService.GetServiceAreaObject(id, cultureId);

            var registrantKeys = new List<string>
            {
                GeneralResource.HC_WorkspaceEnomRegistrantUserIdString,
                GeneralResource.HC_WorkspaceEnomRegistrantUserPasswordString,
                GeneralResource.HC_WorkspaceEnomRegistrantOrganizationString,
                GeneralResource.HC_WorkspaceEnomRegistrantFirstNameString,
                GeneralResource.HC_WorkspaceEnomRegistrantMiddleNameString,
                GeneralResource.HC_WorkspaceEnomRegistrantLastNameString,
                GeneralResource.HC_WorkspaceEnomRegistrantAddress1String,
                GeneralResource.HC_WorkspaceEnomRegistrantAddress2String,
                GeneralResource.HC_WorkspaceEnomRegistrantCityString,
                GeneralResource.HC_WorkspaceEnomRegistrantStateString,
                GeneralResource.HC_WorkspaceEnomRegistrantCountryString,
                GeneralResource.HC_WorkspaceEnomRegistrantZipCodeString,
                GeneralResource.HC_WorkspaceEnomRegistrantEmailAddressString,
                GeneralResource.HC_WorkspaceEnomRegistrantPhoneString,
                GeneralResource.HC_WorkspaceEnomRegistrantFaxString
            };

            // Fifteen registrant keys are read for the same id. A null, empty or whitespace first
            // name is the only test of whether a stored registrant is set up.
            result.RegistrantDetails = KeysService.GetKeyValue(id, registrantKeys, cultureId).MapPropertyValues(result);
            if (string.IsNullOrWhiteSpace(result.RegistrantDetails.RegistrantFirstName))
            {
                result.UseCustomerDetails = true;
                // In the fallback, id is treated as a user id. user.Country must have a value,
                // because .Value is read for both the state lookup and the country lookup.
                // RegistrantMiddleName is not copied from the user, so it keeps what the key
                // lookup returned.
                var user = UserService.GetUserById(id);
                result.RegistrantDetails.RegistrantUserId = user.UserName;
                result.RegistrantDetails.RegistrantUserPassword = user.Password;
                result.RegistrantDetails.RegistrantOrganization = user.OrganizationName;
                result.RegistrantDetails.RegistrantFirstName = user.OwnerName;
                result.RegistrantDetails.RegistrantLastName = user.OwnerLastName;
                result.RegistrantDetails.RegistrantAddress1 = user.Address1;
                result.RegistrantDetails.RegistrantAddress2 = user.Address2;
                result.RegistrantDetails.RegistrantCity = user.City;
                // The user's stored state name is turned into a code by GetState. For example, a
                // name matching a cached state row gives that row's StateCode, and an unmatched
                // name gives an empty string.
                result.RegistrantDetails.RegistrantState = GetState(user.State, user.Country.Value);
                // Holds the Country entity with the user's country id, or null when no country has
                // that id.
                result.RegistrantDetails.RegistrantCountry = GetCountry(user.Country.Value);
                result.RegistrantDetails.RegistrantZipCode = user.PostalCode;
                result.RegistrantDetails.RegistrantEmailAddress = user.EmailAddress;
                result.RegistrantDetails.RegistrantPhone = user.PhoneNo;
                result.RegistrantDetails.RegistrantFax = user.FaxNo;
            }
            return result;
        }

        /// <summary>
        /// Finds a country by id in the cached country list. When the cache has nothing under
        /// CachedKeys.Countries, it loads the countries from the repository and caches them.
        /// </summary>
        private Country GetCountry(int id)
        {
            Func<Country, bool> predicate;
            CheckCacheService checkCacheService = new CheckCacheService();
            IEnumerable<Country> countries = checkCacheService.CheckCache(CachedKeys.Countries);
            if (countries == null)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // The always-true predicate makes FindBy return every country, so the cached
                    // list can serve any later id.
                    predicate = (Country i) => true;
                    var temp = uow.CountryRepository.FindBy(predicate);

                    // Only a non-empty result is assigned and cached, so the table is read again
                    // on the next call if it held no rows.
                    if (temp != null && temp.Count() > 0)
                    {
                        countries = temp.ToList();
                        checkCacheService.SaveCache(CachedKeys.Countries, temp);
                    }
                }
            }

            predicate = i => i.CountryId == id;
            // Returns null when no loaded country has the id.
            return countries.FirstOrDefault(predicate);
        }

        /// <summary>
        /// Turns a state name into its state code using the cached state list, and reads the
        /// repository when the cache has nothing under CachedKeys.States.
        /// </summary>
        private string GetState(string stateName, int countryId)
        {
            State state;
            Func<State, bool> predicate;
            Func<State, bool> statePredicate;
            CheckCacheService checkCacheService = new CheckCacheService();
            IEnumerable<State> states = checkCacheService.CheckCache(CachedKeys.States);
            if (states == null)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    predicate = i => i.CountryId == countryId;
                    states = uow.StateRepository.FindBy(predicate);

                    // The list is cached only when it has at least one entry.
                    if (states != null && states.Count() > 0)
                    {
                        checkCacheService.SaveCache(CachedKeys.States, states);
                    }
                }
            }


            // Matching is on the exact, case-sensitive state name. For example, "Ontario" finds a
            // row named "Ontario" and returns its StateCode, while "ontario" finds nothing and
            // returns "".
            statePredicate = (State i) => i.StateName == stateName;
            state = states.FirstOrDefault(statePredicate);
            return state != null ? state.StateCode : "";


        }



        /// <summary>
        /// Reads one TLD row by primary key through the current uow. The using block disposes that
        /// scope when the read returns.
        /// </summary>
        private DomainTLDs GetDomainTld(int tldId)
        {
            using (uow)
            {
                return uow.DomainTldRepository.GetByID(tldId);
            }
        }

        /// <summary>
        /// Opens a new UnitOfWorkScope in the shared uow field, reads a registered domain by
        /// primary key and disposes the scope on the way out. GetByID's result is returned as it
        /// is.
        /// </summary>
        private RegisteredDomains GetRegisteredDomain(int registrationId)
        {
            using (uow = new UnitOfWorkScope())
            {
                return uow.RegisteredDomainRepository.GetByID(registrationId);
            }
        }
        #endregion




        #region public methods

        /// <summary>
        /// Pages a channel's non-deleted domains, newest first, and bundles them with the channel's
        /// registrar logins and its registrant contact.
        /// </summary>
        public RegisteredDomainsDto GetAllRegisteredDomains(RegisteredDomainSearchDto searchDto)
        {
            Func<RegisteredDomains, bool> predicate;
            var result = new RegisteredDomainsDto();


            using (uow = new UnitOfWorkScope())
            {
                // Rows that DeleteRegisteredDomain has marked IsDeleted are left out here.
                predicate = i => i.EnomChannelId == searchDto.ChannelId && !i.IsDeleted;
                IEnumerable<RegisteredDomains> all = uow.RegisteredDomainRepository.FindBy(predicate);
                // TotalRecords counts every match before paging, so a pager can show the full
                // size. For example, 45 matches with DisplayStart 20 and DisplayLength 10 give
                // TotalRecords 45, and Items holds the 21st to 30th domains by descending
                // RegisteredDomainId.
                result.Domains.TotalRecords = all.Count();
                all = all
                    .OrderByDescending(i => i.RegisteredDomainId)
                    .Skip(searchDto.DisplayStart)
                    .Take(searchDto.DisplayLength);

                // Mapped while the scope is still open, because the paged sequence is a deferred
                // query over the repository result.
                result.Domains.Items = AutoMapperWrapper.MapObject<IEnumerable<RegisteredDomains>, IEnumerable<DomainDto>>(all);
            }

            //Get Registrar accounts
            result.Registrar = this.GetRegistrarCredentials(searchDto.ChannelId, searchDto.CultureId);

            //Get Registrants
            result.Registrant = this.GetRegistrant(searchDto.ChannelId, searchDto.CultureId);

            return result;

        }

        /// <summary>
        /// Maps one stored domain to a RegisteredDomainDto and adds the TLD's extended attributes,
        /// when the domain has a TldId, and the channel's registrant contact.
        /// </summary>
        public RegisteredDomainDto GetRegisteredDomainDetails(int registrationId)
        {
            var result = new RegisteredDomainDto();

            RegisteredDomains domain = GetRegisteredDomain(registrationId);
            result = AutoMapperWrapper.MapObject<RegisteredDomains, RegisteredDomainDto>(domain);

            // TldId is nullable. Without it, ExtendedAttributes keeps whatever value the mapping
            // produced.
            if (domain.TldId != null)
            {
                var tld = GetDomainTld(domain.TldId.Value);
                result.ExtendedAttributes = tld.ExtendedAttributes;
            }

            //Registrar Details
            var registrarDetails = this.GetRegistrarCredentials(result.EnomChannelId.Value, result.CultureId.Value);

            // EnomChannelId and CultureId come from the mapped domain and must both have values,
            // since .Value is read on each.
            result.Registrant = this.GetRegistrant(result.EnomChannelId.Value, result.CultureId.Value);

          
            

            return result;

        }

        /// <summary>
        /// Soft-deletes a stored domain by setting IsDeleted. The registrar is asked to delete the
        /// domain only when its EnomChannelId equals apiUserId; otherwise only the local row
        /// changes.
        /// </summary>
        public StatusDto DeleteRegisteredDomain(int registrationId, int apiUserId)
        {
            Func<RegisteredDomains, bool> predicate;
            var result = new StatusDto();

            RegisteredDomains domain = GetRegisteredDomain(registrationId);
            // In this branch no registrar call is made, and result keeps its default values.
            if (domain.EnomChannelId != apiUserId)
            {
                using (uow)
                {
                    predicate = t => t.RegisteredDomainId == domain.RegisteredDomainId;
                    // Fetches the row again, by the id from the first read, with its
                    // DomainTransactions included, then updates and commits it in this scope.
                    var registeredDomain = uow.RegisteredDomainRepository.FirstOrDefaultByInclude(predicate, t => t.DomainTransactions);
                    registeredDomain.IsDeleted = true;
                    uow.RegisteredDomainRepository.Update(registeredDomain);
                    uow.CommitChanges();
                }
            }
            else
            {
                Endpoints = Endpoints ?? new EndpointsTransaction();
                using (uow)
                {
                    // The login is resolved for apiUserId, which in this branch equals the
                    // domain's channel id.
                    var registrarDetails = this.GetRegistrarCredentials(apiUserId, ResourceHelpers.DefaultCulture);
                    var request = new RequestDto();
                    // Login choice used throughout this class: the reseller's UserId and Password
                    // are sent unless the reseller's UseSSL value is exactly "False". For example,
                    // "True", "false" or null all select the reseller login, and only "False"
                    // selects the host's default login.
                    request.PropertyCollection.Add("UID", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.UserId : registrarDetails.DefaultRegistrars.UserId);
                    request.PropertyCollection.Add("PW", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.Password : registrarDetails.DefaultRegistrars.Password);
                    request.PropertyCollection.Add("SLD", domain.SecondLevelDomain);
                    // RegistrantUserID is a fixed resource value, not one looked up for the
                    // channel.
                    request.PropertyCollection.Add("RegistrantUserID", GeneralResource.HC_ResellerRegistrantUserId);
                    request.PropertyCollection.Add("TLD", domain.TopLevelDomain);
                    request.PropertyCollection.Add("OutputType", "XML");
                    var response = Endpoints.DeleteRegisteredDomain(request);

                    predicate = t => t.RegisteredDomainId == domain.RegisteredDomainId;
                    var registeredDomain = uow.RegisteredDomainRepository.FirstOrDefaultByInclude(predicate, t => t.DomainTransactions);
                    registeredDomain.IsDeleted = true;
                    uow.RegisteredDomainRepository.Update(registeredDomain);
                    uow.CommitChanges();
                    // IsSuccess is set after the commit, and Message is the registrar's first
                    // result line.
                    result.IsSuccess = true;
                    result.Message = response.ResultCollection[0];

                }
            }

            return result;
        }

        /// <summary>
        /// Asks the registrar to add a domain to the API user's account. When result lines come
        /// back, it stores the domain locally and returns the new RegistrationId on the input DTO.
        /// </summary>
        public AddRegisteredDomainDto AddDomain(AddRegisteredDomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            // the domain (name.tld) as the registrar holds it, asked with the caller's registrar account
            var dot = inputDto.DomainName.IndexOf('.');
            // A full name is split at its first dot only when no Tld was given and the dot is not
            // the first character. For example, "example.co.uk" with an empty Tld becomes
            // DomainName "example" and Tld "co.uk", while ".com" is left whole.
            if (dot > 0 && string.IsNullOrEmpty(inputDto.Tld))
            {
                inputDto.Tld = inputDto.DomainName.Substring(dot + 1);
                inputDto.DomainName = inputDto.DomainName.Substring(0, dot);
            }
            // Built after the split, so the stored record carries the separated name and TLD along
            // with both the end user's id and the API user's id.
            var domain = new RegisteredDomainDto { UserId = inputDto.UserId, ApiUserId = inputDto.ApiUserId, SecondLevelDomain = inputDto.DomainName, TopLevelDomain = inputDto.Tld };
            var login = new DomainDto();
            // SetRegistrarLogin receives an entity that carries only the API user id as its
            // channel, and it fills the login whose UserId and UserPassword are sent.
            SetRegistrarLogin(new RegisteredDomains { EnomChannelId = inputDto.ApiUserId }, login);
            request.PropertyCollection.Add("UID", login.UserId);
            request.PropertyCollection.Add("PW", login.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.DomainName);
            request.PropertyCollection.Add("TLD", inputDto.Tld);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.AddDomain(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ResultCollection = response.ResultCollection;
                // the domain the registrar holds for the account is kept in the user's list
                SaveRegisteredDomain(domain, response);
                // RegistrationId is read back from domain after SaveRegisteredDomain has run with
                // the registrar's response.
                inputDto.RegistrationId = domain.RegistrationId;
            }
            else
            {
                inputDto.ResultCollection = new List<string> { GeneralResource.HC_GetDomainStatusFailed };
                // ErrorDesc joins the registrar's errors with spaces, or repeats the fixed failure
                // text when the registrar gave no errors. For example, the errors "Domain" and
                // "taken" give "Domain taken".
                inputDto.ErrorDesc = string.Join(" ", response.ErrorCollection.Count > 0 ? response.ErrorCollection : inputDto.ResultCollection);
            }
            return inputDto;
        }

        /// <summary>
        /// Checks names with the registrar, then sorts each returned name. A name goes into
        /// Registered when a stored domain matches it, or into Items with prices when a known TLD
        /// matches it. Names that match neither are left out of the result.
        /// </summary>
        public DomainAvailabilityReturnDto CheckDomain(DomainAvailabilityDto inputDto)
        {
            Func<RegisteredDomains, bool> registeredPredicate;
            Func<DomainTLDs, bool> predicate;

            string[] domainParts = null;
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var checkList = new List<string>();
            var available = new List<string>();
            var registered = new List<string>();
            var result = new DomainAvailabilityReturnDto();
            var request = new RequestDto();

            // A dotted Domain gives its first label as the SLD, and its second label is added to
            // Tld. For example, "example.com" with Tld "net" sends SLD "example" and TLD
            // "net,com", and with an empty Tld it sends "com".
            if (inputDto.Domain.Contains("."))
            {
                domainParts = inputDto.Domain.Split('.');
                inputDto.Domain = domainParts[0];

                if (inputDto.Tld != string.Empty)
                    inputDto.Tld += "," + domainParts[1];
                else
                    inputDto.Tld = domainParts[1];
            }

            // The login is read from the stored keys of inputDto.UserId and chosen by the same
            // UseSSL rule as elsewhere.
            var registrarDetails = this.GetRegistrarCredentials(inputDto.UserId, ResourceHelpers.DefaultCulture);
            request.PropertyCollection.Add("UID", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.UserId : registrarDetails.DefaultRegistrars.UserId);
            request.PropertyCollection.Add("PW", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.Password : registrarDetails.DefaultRegistrars.Password);
            request.PropertyCollection.Add("SLD", inputDto.Domain);
            request.PropertyCollection.Add("TLD", inputDto.Tld);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.CheckDomain(request);

            //Set result to be sent back client API
            DomainAvailabilityDetailsDto listItem;
            result.Items = new List<DomainAvailabilityDetailsDto>();

            #region code to check domains for availability
            // The candidates are every result line plus the value of each response property whose
            // key is "domaincount" in any letter case.
            checkList.AddRange(response.ResultCollection);
            checkList.AddRange(response.PropertyCollection.Where(i => i.Key.ToLower() == "domaincount").Select(i => i.Value).ToList());
            foreach (var item in checkList)
            {

                // Each candidate opens a separate scope for each of its two lookups, so each name
                // costs up to two database scopes.
                using (uow = new UnitOfWorkScope())
                {
                    // A candidate counts as registered when it equals a stored "sld.tld" or a bare
                    // stored SLD. The continue skips the price lookup for it.
                    registeredPredicate = i => $"{i.SecondLevelDomain}.{i.TopLevelDomain}" == item || $"{i.SecondLevelDomain}" == item;
                    var a = uow.RegisteredDomainRepository.FindBy(registeredPredicate);
                    if (a.Any())
                    {
                        registered.Add(item);
                        continue;
                    }
                }

                using (uow = new UnitOfWorkScope())
                {
                    // A TLD row matches when the searched SLD, joined to the TLD name with its
                    // leading dots trimmed, equals the candidate. For example, SLD "example" and
                    // TLDName ".com" give "example.com".
                    predicate = i => $"{inputDto.Domain}.{i.TLDName.TrimStart('.')}" == item;
                    var a = uow.DomainTldRepository.FindBy(predicate);
                    if (a.Any())
                    {
                        listItem = new DomainAvailabilityDetailsDto();
                        available.Add(item);
                        listItem.TopLevelDomain = a.FirstOrDefault().TLDName;
                        // Prices are requested with every dot removed from the TLD name, so
                        // ".co.uk" becomes "couk". One request is for the purchase price and one
                        // for the annual renewal, both for the caller's culture and location.
                        listItem.PurchasePrice = DomainHelper.GetDomainPriceApi(listItem.TopLevelDomain.Replace(".", ""), inputDto.CultureId, inputDto.LocationId, ServiceTypes.DomainPurchase);
                        listItem.AnnualRenewalPrice = DomainHelper.GetDomainPriceApi(listItem.TopLevelDomain.Replace(".", ""), inputDto.CultureId, inputDto.LocationId, ServiceTypes.DomainAnnualRenewal);
                        result.Items.Add(listItem);
                    }
                }
            }

            // Names found available reach the caller only through Items; Registered lists the
            // names already on record here.
            result.Registered = registered;
            #endregion

            return result;
        }

        /// <summary>
        /// Registers a domain with the registrar using the caller's four contact sets. When result
        /// lines come back, it stores the domain through SaveRegisteredDomain.
        /// </summary>
        public RegisteredDomainDto RegisterDomain(RegisteredDomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            // The login is read from the API user's stored keys and chosen by the same UseSSL rule
            // as the other stored-key calls.
            var registrarDetails = this.GetRegistrarCredentials(inputDto.ApiUserId, ResourceHelpers.DefaultCulture);
            request.PropertyCollection.Add("UID", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.UserId : registrarDetails.DefaultRegistrars.UserId);
            request.PropertyCollection.Add("PW", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.Password : registrarDetails.DefaultRegistrars.Password);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            // NumYears is RegisterDuration as text. OrderId is sent twice: here as OrderNum and
            // later as SingleOrderId.
            request.PropertyCollection.Add("NumYears", inputDto.RegisterDuration.ToString());
            request.PropertyCollection.Add("OrderNum", inputDto.OrderId);

            // Registrant, AuxBilling, Tech and Admin each get a first name, last name, first
            // address line, email, phone, city, state, country and postal code from their own
            // fields. Their second address lines are added separately below.
            request.PropertyCollection.Add("RegistrantFirstName", inputDto.RegistrantFirstName);
            request.PropertyCollection.Add("RegistrantLastName", inputDto.RegistrantLastName);
            request.PropertyCollection.Add("RegistrantAddress1", inputDto.RegistrantAddress1);
            request.PropertyCollection.Add("RegistrantEmailAddress", inputDto.RegistrantEmailAddress);
            request.PropertyCollection.Add("RegistrantPhone", inputDto.RegistrantPhone);
            request.PropertyCollection.Add("RegistrantCity", inputDto.RegistrantCity);
            request.PropertyCollection.Add("RegistrantStateProvince", inputDto.RegistrantState);
            request.PropertyCollection.Add("RegistrantCountry", inputDto.RegistrantCountry);
            request.PropertyCollection.Add("RegistrantPostalCode", inputDto.RegistrantPostalCode);

            request.PropertyCollection.Add("AuxBillingFirstName", inputDto.AuxBillingFirstName);
            request.PropertyCollection.Add("AuxBillingLastName", inputDto.AuxBillingLastName);
            request.PropertyCollection.Add("AuxBillingAddress1", inputDto.AuxBillingAddress1);
            request.PropertyCollection.Add("AuxBillingEmailAddress", inputDto.AuxBillingEmailAddress);
            request.PropertyCollection.Add("AuxBillingPhone", inputDto.AuxBillingPhone);
            request.PropertyCollection.Add("AuxBillingCity", inputDto.AuxBillingCity);
            request.PropertyCollection.Add("AuxBillingStateProvince", inputDto.AuxBillingState);
            request.PropertyCollection.Add("AuxBillingCountry", inputDto.AuxBillingCountry);
            request.PropertyCollection.Add("AuxBillingPostalCode", inputDto.AuxBillingPostalCode);

            request.PropertyCollection.Add("TechFirstName", inputDto.TechFirstName);
            request.PropertyCollection.Add("TechLastName", inputDto.TechLastName);
            request.PropertyCollection.Add("TechAddress1", inputDto.TechAddress1);
            request.PropertyCollection.Add("TechEmailAddress", inputDto.TechEmailAddress);
            request.PropertyCollection.Add("TechPhone", inputDto.TechPhone);
            request.PropertyCollection.Add("TechCity", inputDto.TechCity);
            request.PropertyCollection.Add("TechStateProvince", inputDto.TechState);
            request.PropertyCollection.Add("TechCountry", inputDto.TechCountry);
            request.PropertyCollection.Add("TechPostalCode", inputDto.TechPostalCode);

            request.PropertyCollection.Add("AdminFirstName", inputDto.AdminFirstName);
            request.PropertyCollection.Add("AdminLastName", inputDto.AdminLastName);
            request.PropertyCollection.Add("AdminAddress1", inputDto.AdminAddress1);
            request.PropertyCollection.Add("AdminEmailAddress", inputDto.AdminEmailAddress);
            request.PropertyCollection.Add("AdminPhone", inputDto.AdminPhone);
            request.PropertyCollection.Add("AdminCity", inputDto.AdminCity);
            request.PropertyCollection.Add("AdminStateProvince", inputDto.AdminState);
            request.PropertyCollection.Add("AdminCountry", inputDto.AdminCountry);
            request.PropertyCollection.Add("AdminPostalCode", inputDto.AdminPostalCode);

            request.PropertyCollection.Add("AuxBillingAddress2", inputDto.AuxBillingAddress2);

            request.PropertyCollection.Add("TechAddress2", inputDto.TechAddress2);


            request.PropertyCollection.Add("AdminAddress2", inputDto.AdminAddress2);

            request.PropertyCollection.Add("RegistrantAddress2", inputDto.RegistrantAddress2);

            // each contact's organization and fax under the registrar's names, and its country by the
            // two-letter code the registrar takes (the panel gives the country's id)
            foreach (var contact in new[] { "Registrant", "AuxBilling", "Tech", "Admin" })
            {
                // All four contacts share the same Organization and Fax values from the input.
                request.PropertyCollection.Add(contact + "OrganizationName", inputDto.Organization);
                request.PropertyCollection.Add(contact + "Fax", inputDto.Fax);
                request.PropertyCollection.Add(contact + "Country", CountryCode(request.PropertyCollection[contact + "Country"]));
            }

            request.PropertyCollection.Add("SingleOrderId", inputDto.OrderId);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.RegisterDomain(request);

            if (response.ResultCollection.Count > 0)
            {
                inputDto.ResultCollection = response.ResultCollection;
                // The domain is stored only when the registrar returned result lines.
                SaveRegisteredDomain(inputDto, response);
            }
            else
            {
                // The result lines are replaced by the fixed failure text, which also serves as
                // ErrorDesc when the registrar sent no errors.
                inputDto.ResultCollection = new List<string> { GeneralResource.HC_GetDomainStatusFailed };
                // the registrar's reason for refusing it, as the route answers it
                inputDto.ErrorDesc = string.Join(" ", response.ErrorCollection.Count > 0 ? response.ErrorCollection : inputDto.ResultCollection);
            }
            return inputDto;
        }

        #region Services

        /// <summary>
        /// Gets the domain lock status.
        /// </summary>
        /// <param name="inputDto">The input dto.</param>
        /// <returns>DomainDto.</returns>
        public DomainDto GetDomainLockStatus(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            // Unlike the stored-key calls, the lock, renewal, order, purchase, privacy, password,
            // name server, WPPS, transfer, Whois and listing calls send the UID and PW supplied in
            // the caller's DTO.
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("JustTheLockStatus", inputDto.BasicDomainService.ToString());
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.GetDomainLockStatus(request);

            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_GetDomainLockStatusFailed };
                // On failure the response properties are still copied, so the caller gets the
                // registrar's details alongside the fixed error.
                inputDto.ServiceResponse.PropertyCollection = response.PropertyCollection;
            }
            return inputDto;
        }

        /// <summary>
        /// Method to set locking for the specified domains
        /// </summary>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        public StatusDto SetDomainLockStatus(DomainLockStatusDto inputDto)
        {
            var result = new StatusDto();
            // Starts as false, so any path without result lines reports failure.
            result.IsSuccess = false;
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("Lock", inputDto.BasicDomainService.ToString());
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.SetDomainLockStatus(request);

            // Success means only that at least one result line came back. Its content is not
            // checked, and the first line becomes Message.
            if (response.ResultCollection.Count > 0)
            {
                result.IsSuccess = true;
                result.Message = response.ResultCollection[0];
            }
            else
            {
                result.Message = GeneralResource.HC_SetDomainLockStatusErrorMsg;
            }
            return result;
        }

        /// <summary>
        /// Renews the domain for NumYear years with the caller's login and puts the registrar's
        /// result lines on the DTO.
        /// </summary>
        public DomainDto RenewServices(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("NumYear", inputDto.NumYear.ToString());
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.RenewServices(request);
            // On failure only the fixed error is set; the registrar's own errors are not passed
            // on.
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_DomainRenewFailedStatus };
            }
            return inputDto;
        }

        /// <summary>
        /// Asks for the status of one order, identified by OrderId together with the SLD and TLD.
        /// </summary>
        public DomainDto GetOrderStatus(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("OrderID", inputDto.OrderId.ToString());
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.GetOrderStatus(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_OrderStatusFailed };
            }

            // OrderDetails is copied from the response in both branches, so a failed status call
            // can still return order rows.
            inputDto.OrderDetails = response.OrderCollection;

            return inputDto;
        }

        /// <summary>
        /// Buys an extra service for the domain. The service type comes from PurchaseOrderType, and
        /// the end user's IP is sent with it.
        /// </summary>
        public DomainDto PurchaseService(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("EndUserIP", inputDto.EndUserIP);
            request.PropertyCollection.Add("ServiceOption", inputDto.PurchaseOrderType);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.PurchaseService(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_PurchaseServiceFailed };
            }
            return inputDto;
        }

        public DomainDto EnableEnomPrivacy(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            // Every IdProtect flag has a fixed value, which turns protection and its renewal on.
            // Only the login and the domain change from call to call.
            request.PropertyCollection.Add("IdProtectAction", "1");
            request.PropertyCollection.Add("IdProtectServiceLevel", "3");
            request.PropertyCollection.Add("IdProtect", "on");
            request.PropertyCollection.Add("IdProtectChangeService", "1");

            request.PropertyCollection.Add("RenewIdProtect", "on");
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.EnableEnomPrivacy(request);
            if (response.ResultCollection.Count > 0)
            {
                // Here the first result line must also contain "Success", matched
                // case-sensitively. A result without it is treated like an empty response.
                if (response.ResultCollection[0].Contains("Success"))
                {
                    // In both outcomes, the registrar's own text is replaced by a fixed message.
                    inputDto.ServiceResponse.ResultCollection = new List<string> { GeneralResource.HC_EnomPrivacyEnabled };
                }
                else
                {
                    inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_EnomPrivacyEnabledStatusFailed };
                }
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_EnomPrivacyEnabledStatusFailed };
            }

            return inputDto;
        }

        public DomainChangePasswordDto SetDomainPassword(DomainChangePasswordDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            // The current and the new domain password go in the same request.
            request.PropertyCollection.Add("DomainPassword", inputDto.DomainPassword);
            request.PropertyCollection.Add("NewDomainPassword", inputDto.NewDomainPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.SetDomainPassword(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_ChangePasswordFailedStatus };
            }
            return inputDto;
        }

        public StatusDto ChangeNameServer(DomainNameServersDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var result = new StatusDto();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            // NS1 and NS2 are always sent, even when they are empty.
            request.PropertyCollection.Add("NS1", inputDto.NsName1);
            request.PropertyCollection.Add("NS2", inputDto.NsName2);

            // NS3 to NS12 are sent only when they are not equal to string.Empty. A null name
            // passes this test and is added.
            if (inputDto.NsName3 != string.Empty)
            {
                request.PropertyCollection.Add("NS3", inputDto.NsName3);
            }
            if (inputDto.NsName4 != string.Empty)
            {
                request.PropertyCollection.Add("NS4", inputDto.NsName4);
            }
            if (inputDto.NsName5 != string.Empty)
            {
                request.PropertyCollection.Add("NS5", inputDto.NsName5);
            }
            if (inputDto.NsName6 != string.Empty)
            {
                request.PropertyCollection.Add("NS6", inputDto.NsName6);
            }
            if (inputDto.NsName7 != string.Empty)
            {
                request.PropertyCollection.Add("NS7", inputDto.NsName7);
            }
            if (inputDto.NsName8 != string.Empty)
            {
                request.PropertyCollection.Add("NS8", inputDto.NsName8);
            }
            if (inputDto.NsName9 != string.Empty)
            {
                request.PropertyCollection.Add("NS9", inputDto.NsName9);
            }
            if (inputDto.NsName10 != string.Empty)
            {
                request.PropertyCollection.Add("NS10", inputDto.NsName10);
            }
            if (inputDto.NsName11 != string.Empty)
            {
                request.PropertyCollection.Add("NS11", inputDto.NsName11);
            }
            if (inputDto.NsName12 != string.Empty)
            {
                request.PropertyCollection.Add("NS12", inputDto.NsName12);
            }


            var response = Endpoints.ChangeNameServer(request);
            if (response.ResultCollection.Count > 0)
            {
                result.IsSuccess = true;
                result.Message = response.ResultCollection[0];
            }
            else
            {

                result.Message = GeneralResource.HC_ChangeNameServerFailedStatus;
            }
            return result;
        }

        /// <summary>
        /// Gets the domain's WPPS data and returns both the result lines and the response
        /// properties.
        /// </summary>
        public DomainDto GetWPPSInfo(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.GetWPPSInfo(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
                // Properties are copied here only on success, while GetDomainLockStatus copies
                // them only on failure.
                inputDto.ServiceResponse.PropertyCollection = response.PropertyCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_GetWPPSInfoFailed };
            }
            return inputDto;
        }

        /// <summary>
        /// Sends a transfer for the domain with the caller's command, name servers, order detail
        /// id, flags and EPP code, all passed through unchanged.
        /// </summary>
        public DomainDto TransferDomain(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("Command", inputDto.TransferDomainCommand);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("NameServer1", inputDto.NameServer1);
            request.PropertyCollection.Add("NameServer2", inputDto.NameServer2);

            request.PropertyCollection.Add("TransferOrderDetailID", inputDto.TransferOrderDetailID);
            request.PropertyCollection.Add("TransferFlag", inputDto.TransferFlag);
            request.PropertyCollection.Add("AutoRenew", inputDto.AutoRenew);
            request.PropertyCollection.Add("EppCode", inputDto.EppCode);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.TransferDomain(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
                inputDto.ServiceResponse.PropertyCollection = response.PropertyCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_TransferDomainFailed };
            }
            return inputDto;
        }

        /// <summary>
        /// Reads the four Whois contacts from response properties, each of which holds a JSON
        /// DomainContactsDto. Each role in the result is taken from its own property.
        /// </summary>
        public DomainContactsDto GetWhoisInfo(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var result = new DomainContactsDto();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.GetWhoisInfo(request);
            if (response.ResultCollection.Count > 0)
            {
                try
                {
                    // Each role starts as an empty DTO, so a role missing from the response leaves
                    // that part of the result at its default.
                    DomainContactsDto registrantDto = new DomainContactsDto();
                    DomainContactsDto tchDto = new DomainContactsDto();
                    DomainContactsDto adminDto = new DomainContactsDto();
                    DomainContactsDto auxBillingDto = new DomainContactsDto();
                    // Get Contact objects from dictionary
                    KeyValuePair<string, string> registrantKvp =
                        response.PropertyCollection.Where(
                            i => i.Key.ToLower() == GeneralResource.HC_EnomResponseRegistrantString.ToLower()).FirstOrDefault();
                    // Keys are compared lowercased with the lowercased resource names. A missing
                    // key gives a default pair whose Value is null, which the checks below rely
                    // on.
                    KeyValuePair<string, string> tchKvp =
                        response.PropertyCollection.Where(
                            i => i.Key.ToLower() == GeneralResource.HC_EnomResponseTechString.ToLower()).FirstOrDefault();
                    KeyValuePair<string, string> adminKvp =
                        response.PropertyCollection.Where(
                            i => i.Key.ToLower() == GeneralResource.HC_EnomResponseAdminString.ToLower()).FirstOrDefault();
                    KeyValuePair<string, string> auxBillingKvp =
                        response.PropertyCollection.Where(
                            i => i.Key.ToLower() == GeneralResource.HC_EnomResponseAuxBillingString.ToLower()).FirstOrDefault();

                    // Convert JSON to contact objects
                    if (registrantKvp.Value != null)
                    {
                        registrantDto = Newtonsoft.Json.JsonConvert.DeserializeObject<DomainContactsDto>(registrantKvp.Value);
                    }
                    if (tchKvp.Value != null)
                    {
                        tchDto = Newtonsoft.Json.JsonConvert.DeserializeObject<DomainContactsDto>(tchKvp.Value);
                    }
                    if (adminKvp.Value != null)
                    {
                        adminDto = Newtonsoft.Json.JsonConvert.DeserializeObject<DomainContactsDto>(adminKvp.Value);
                    }
                    if (auxBillingKvp.Value != null)
                    {
                        auxBillingDto = Newtonsoft.Json.JsonConvert.DeserializeObject<DomainContactsDto>(auxBillingKvp.Value);
                    }


                    // Each role comes from its own parsed object; for example, the admin JSON
                    // supplies only Administration. All four are assigned only after every parse
                    // has succeeded.
                    result.Registrant = registrantDto.Registrant;
                    result.Administration = adminDto.Administration;
                    result.AuxBilling = auxBillingDto.AuxBilling;
                    result.Technical = tchDto.Technical;
                    result.ServiceResponse.ResultCollection = new List<string> { GeneralResource.HC_GetWhoIsSuccessful };
                }
                catch (Exception e)
                {
                    // Malformed JSON in any role ends up here. No contact is set, because the
                    // assignments come after all four parses.
                    result.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_GetWhoIsFailed };
                }
            }
            else
            {

                result.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_GetWhoIsFailed };
            }
            return result;
        }

        /// <summary>
        /// Lists the account's domains one page at a time. ListingPosition gives the start and
        /// NumberItem the page size, both sent as text.
        /// </summary>
        public DomainDto GetAllDomainsUnderAnAccount(DomainDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var request = new RequestDto();
            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("ListingPosition", inputDto.ListingPosition.ToString());
            request.PropertyCollection.Add("NumberItems", inputDto.NumberItem.ToString());
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.GetAllDomainsUnderAnAccount(request);
            if (response.ResultCollection.Count > 0)
            {
                inputDto.ServiceResponse.ResultCollection = response.ResultCollection;
                inputDto.ServiceResponse.PropertyCollection = response.PropertyCollection;
            }
            else
            {
                inputDto.ServiceResponse.ErrorCollection = new List<string> { GeneralResource.HC_GetDomainDetailsFailedStatus };
            }
            return inputDto;
        }

        /// <summary>
        /// Uses the stored domain's SLD, TLD and channel to resolve the login, so the caller passes
        /// only the registration id. The domain must have an EnomChannelId, since .Value is read.
        /// </summary>
        public StatusDto EmailEppKeyToRegistrant(int registrationId)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            RegisteredDomains domain = GetRegisteredDomain(registrationId);

            var result = new StatusDto();
            var request = new RequestDto();
            var registrarDetails = this.GetRegistrarCredentials(domain.EnomChannelId.Value, ResourceHelpers.DefaultCulture);
            request.PropertyCollection.Add("UID", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.UserId : registrarDetails.DefaultRegistrars.UserId);
            request.PropertyCollection.Add("PW", registrarDetails.ResellerRegistrars.UseSSL != "False" ? registrarDetails.ResellerRegistrars.Password : registrarDetails.DefaultRegistrars.Password);
            request.PropertyCollection.Add("SLD", domain.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", domain.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.EmailEppKeyToRegistrant(request);
            if (response.ResultCollection.Count > 0)
            {
                result.IsSuccess = true;
                result.Message = response.ResultCollection[0];
            }
            else
            {

                result.Message = GeneralResource.HC_GetEmailEppKeyToRegistrantStatus;
            }
            return result;
        }

        /// <summary>
        /// Sends a new registrant contact only. Address2, Organization, Fax and StateProvince come
        /// from the DTO's general fields, not from Registrant-prefixed ones.
        /// </summary>
        public StatusDto ChangeContacts(DomainContactDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var result = new StatusDto();
            var request = new RequestDto();

            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("SLD", inputDto.SecondLevelDomain);
            request.PropertyCollection.Add("TLD", inputDto.TopLevelDomain);
            request.PropertyCollection.Add("OutputType", "XML");

            request.PropertyCollection.Add("RegistrantEmailAddress", inputDto.RegistrantEmailAddress);
            request.PropertyCollection.Add("RegistrantFirstName", inputDto.RegistrantFirstName);
            request.PropertyCollection.Add("RegistrantLastName", inputDto.RegistrantLastName);
            request.PropertyCollection.Add("RegistrantJobTitle", inputDto.RegistrantJobTitle);
            request.PropertyCollection.Add("RegistrantAddress1", inputDto.RegistrantAddress1);
            request.PropertyCollection.Add("RegistrantAddress2", inputDto.Address2);
            request.PropertyCollection.Add("RegistrantPhone", inputDto.RegistrantPhone);
            request.PropertyCollection.Add("RegistrantPostalCode", inputDto.RegistrantPostalCode);
            request.PropertyCollection.Add("RegistrantCity", inputDto.RegistrantCity);
            request.PropertyCollection.Add("RegistrantCountry", inputDto.RegistrantCountry);
            request.PropertyCollection.Add("RegistrantOrganizationName", inputDto.Organization);
            request.PropertyCollection.Add("RegistrantFax", inputDto.Fax);
            request.PropertyCollection.Add("RegistrantStateProvince", inputDto.StateProvince);




            var response = Endpoints.ChangeContacts(request);
            if (response.ResultCollection.Count > 0)
            {

                result.IsSuccess = true;
                result.Message = response.ResultCollection[0];
            }
            else
            {

                result.Message = GeneralResource.HC_GetChangeContactStatus;
            }
            return result;
        }

        /// <summary>
        /// Sends the domain as a single DomainName parameter instead of separate SLD and TLD
        /// values. For example, Domain "example" and Tld "com" give "example.com".
        /// </summary>
        public StatusDto ExtendDuration(DomainRenewDto inputDto)
        {
            Endpoints = Endpoints ?? new EndpointsTransaction();
            var result = new StatusDto();
            var request = new RequestDto();

            request.PropertyCollection.Add("UID", inputDto.UserId);
            request.PropertyCollection.Add("PW", inputDto.UserPassword);
            request.PropertyCollection.Add("DomainName", $"{inputDto.Domain}.{inputDto.Tld}");
            request.PropertyCollection.Add("OutputType", "XML");

            var response = Endpoints.ExtendDuration(request);
            if (response.ResultCollection.Count > 0)
            {
                result.IsSuccess = true;
                result.Message = response.ResultCollection[0];
            }
            else
            {

                result.Message = GeneralResource.HC_ExtendDurationStatus;
            }
            return result;
        }

        #endregion

        #endregion
    }
}
