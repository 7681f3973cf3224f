using System.Collections.Generic;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.RegisteredDomains;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The domains registered at the registrar for the signed-in user through the back end's domain-registration
    /// routes: listed, registered, renewed, locked, their password and contacts changed, their whois read, deleted.
    /// A refusal's reason is the answer's ErrorDesc.
    /// </summary>
    public class DomainRegistrationServiceClient : ServiceClientBase
    {
        #region Registered domains

        /// <summary>
        /// One page of the user's registered domains (none when the back end finds none).
        /// </summary>
        public RegisteredDomainsModel GetAllRegisteredDomains(RegisteredDomainSearchModel searchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.GetAllRegisteredDomains);
            return HttpRequestHelper<RegisteredDomainsModel, RegisteredDomainSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The registered domain, or null when the user has none of that id.
        /// </summary>
        public RegisteredDomainModel GetRegisteredDomainDetails(int registrationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.GetRegisteredDomainDetails).AddParameter("registrationId", registrationId);
            var domain = SendStatus<RegisteredDomainModel>(System.Net.Http.HttpMethod.Get, url);
            return domain.IsSuccess ? domain : null;
        }

        /// <summary>
        /// Registers the domain (name.tld) for the years given, with the form's contact as its registrant,
        /// administrative, technical and billing contact; the back end answers the domain kept (its RegistrationId).
        /// </summary>
        public RegisteredDomainModel RegisterDomain(RegisteredDomainModel domain)
        {
            var name = (domain.DomainName ?? string.Empty).Trim();
            var dot = name.IndexOf('.');
            var registration = new Dictionary<string, object>
            {
                ["SecondLevelDomain"] = dot > 0 ? name.Substring(0, dot) : name,
                ["TopLevelDomain"] = dot > 0 ? name.Substring(dot + 1) : domain.TopLevelDomain,
                ["RegisterDuration"] = domain.RegisterDuration,
                ["PNameServer"] = domain.PNameServer,
                ["SNameServer"] = domain.SNameServer,
                ["Organization"] = domain.Organization,
                ["Fax"] = domain.Fax
            };
            foreach (var contact in new[] { "Registrant", "Admin", "Tech", "AuxBilling" })
            {
                registration[contact + "FirstName"] = domain.FirstName;
                registration[contact + "LastName"] = domain.LastName;
                registration[contact + "Address1"] = domain.Address;
                registration[contact + "City"] = domain.City;
                registration[contact + "State"] = domain.State;
                registration[contact + "Country"] = domain.Country;
                registration[contact + "PostalCode"] = domain.ZIPCode;
                registration[contact + "Phone"] = domain.Phone;
                registration[contact + "EmailAddress"] = domain.Email;
            }
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.RegisterDomain);
            return SendStatus<RegisteredDomainModel>(System.Net.Http.HttpMethod.Post, url, registration);
        }

        /// <summary>
        /// Adds a domain (name.tld) the user's registrar account already holds to the user's list.
        /// </summary>
        public StatusModel AddDomain(AddDomainModel domain)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.AddDomain);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, new { DomainName = (domain.DomainName ?? string.Empty).Trim() });
        }

        public StatusModel RenewDomain(DomainRenewModel renewal)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.RenewDomain).AddParameter("registrationId", renewal.RegistrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, new { renewal.RegisterDuration });
        }

        public StatusModel ChangeDomainLockStatus(DomainLockStatusModel lockStatus)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.ChangeDomainLockStatus).AddParameter("registrationId", lockStatus.RegistrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, new { lockStatus.LockStatus });
        }

        public StatusModel ChangePassword(DomainChangePasswordModel password)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.ChangePassword).AddParameter("registrationId", password.RegistrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, new { password.Password });
        }

        public StatusModel DeleteRegisteredDomain(int registrationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.DeleteRegisteredDomain).AddParameter("registrationId", registrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        #endregion

        #region Contacts

        /// <summary>
        /// The domain's dates, name servers and contacts as the registrar holds them.
        /// </summary>
        public DomainContactsModel GetWhoIsDetails(int registrationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.GetWhoIsDetails).AddParameter("registrationId", registrationId);
            return SendStatus<DomainContactsModel>(System.Net.Http.HttpMethod.Get, url);
        }

        public StatusModel ChangeRegistrantContact(DomainContactModel contact)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.RegistrantContact).AddParameter("registrationId", contact.RegistrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, contact);
        }

        public StatusModel ChangeTechnicalContact(DomainContactModel contact)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrationController.TechnicalContact).AddParameter("registrationId", contact.RegistrationId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, contact);
        }

        #endregion
    }
}
