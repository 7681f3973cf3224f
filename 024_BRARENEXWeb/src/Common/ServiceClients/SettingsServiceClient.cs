using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.HttpRequest;
using System.Net.Http;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.UserRole;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Common;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for lookup and settings lists served by the backend. Each method builds its address
    /// from APIUrl plus a suffix constant and issues one HTTP call through HttpClient. The typed
    /// result comes back as is, with no caching, retry or handling of errors here, so every call to
    /// a method makes a fresh request. The methods share no state of their own beyond what
    /// ServiceClientBase provides, so they can be added or removed independently. Most of them
    /// return the shared TypeItemsModel list shape, so a caller that binds a drop-down can swap one
    /// list for another without changing its model type. Adding a new list means adding one suffix
    /// constant and one method in the same two-step pattern of building the UriBuilder and then
    /// calling RetrieveData.
    /// </summary>
    public class SettingsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets all countries.
        /// </summary>
        /// <returns>Countries model.</returns>
        public CountriesModel GetAllCountries(CountryModel search = null)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixSettingCountries);
            // A null search sends the bare countries address with no query at all, which returns
            // the unfiltered list. When a search model is given, AddFilterParams receives the
            // builder by ref, so whatever query it writes onto it is carried into the RetrieveData
            // call that follows. The generic argument here is CountryModel, the type of the
            // filter, while the result is read as CountriesModel. The two type parameters play
            // different roles and must not be swapped when this method is edited or copied.
            // GetAllStates, by contrast, puts the country id into the path by formatting it into
            // the suffix, so it does not use the filter mechanism at all.
            if (search != null)
            {
                //Add Filter Params if defined in search
                HttpClient<CountryModel>.AddFilterParams(ref uriBuilder, search);
            }
            //Call Get
            return HttpClient<CountriesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all states in a country.
        /// </summary>
        /// <returns>States model.</returns>
        public StatesModel GetAllStates(int countryId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixSettingStates, countryId));
            //Call Get
            return HttpClient<StatesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all languages.
        /// </summary>
        /// <returns>Languages model.</returns>
        public LanguagesModel GetAllLanguages()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixSettingLanguages);
            //Call Get
            return HttpClient<LanguagesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// The panel's languages: all of them, or only those offered.
        /// </summary>
        public IList<LanguageModel> GetLanguages(bool all)
        {
            return (GetAllLanguages()?.Languages ?? new List<LanguageModel>())
                .Where(l => all || l.IsActive).ToList();
        }

        /// <summary>
        /// The panel's default language: the first of those offered (0 when none is).
        /// </summary>
        public int GetDefaultLanguageId()
        {
            return GetLanguages(false).OrderBy(l => l.LanguageId).Select(l => l.LanguageId).FirstOrDefault();
        }

        /// <summary>
        /// Gets language detail for a language.
        /// </summary>
        /// <returns>Language model.</returns>
        public LanguageModel GetLanguageDetail(string langName)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixSettingLanguages + "/" + langName);
            //Call Get
            return HttpClient<LanguageModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets list of all credit card types.
        /// </summary>
        /// <returns>Credit card type list model.</returns>
        public CreditCardTypesModel GetCreditCardTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixSettingCreditCardTypes);
            //Call Get
            return HttpClient<CreditCardTypesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets list of all credit card types that system stores.
        /// </summary>
        /// <returns>Credit card type list model.</returns>
        public CreditCardTypesModel GetUserCreditCardTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserCryptoTypes);
            //Call Get
            return HttpClient<CreditCardTypesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets credit card type id for credit card.
        /// </summary>
        /// <returns>Credit card type model.</returns>
        public CreditCardTypeModel GetCreditCardTypeId(long creditCardNo)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixSettingCreditCardInfoQParams, creditCardNo));
            //Call Get
            return HttpClient<CreditCardTypeModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all VM status types.
        /// </summary>
        /// <returns>List of vm status types.</returns>
        public TypeItemsModel GetVmStatusTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetVmStatusTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all resource quota types.
        /// </summary>
        /// <returns>List of resource quota types.</returns>
        public TypeItemsModel GetAllResourceQuotaTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetResourceQuotaTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all resource provisioning types.
        /// </summary>
        /// <returns>List of resource provisioning types.</returns>
        public TypeItemsModel GetAllResourceProvisioningTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetResourceProvisioningTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Sets the number of grid records a page shows for the signed-in user's session.
        /// </summary>
        public StatusModel UpdatePageRecord(int page)
        {
            SessionObjects.RecordsPerPage = page;
            return new StatusModel { IsSuccess = true };
        }

        /// <summary>
        /// Progress Bars
        /// </summary>
        public ProgressBarModel ProgressBar(ProgressBarSearchModel progressBar)
        {
            // The back end reads the progress bar criteria from the query of a GET, so the search
            // model's set values go there through the filter helper.
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixSettingProgressBar);
            HttpClient<ProgressBarSearchModel>.AddFilterParams(ref uriBuilder, progressBar);
            return HttpClient<ProgressBarModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all ticket statuses.
        /// </summary>
        /// <returns>List of ticket statuses.</returns>
        public TypeItemsModel GetTicketStatus()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetTicketStatus);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all email template section heading tags.
        /// </summary>
        /// <returns>Section heading tags model.</returns>
        public TypeItemsModel GetEmailTagsSectionHeading()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixEmailTagsHeading);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all telephony options.
        /// </summary>
        /// <returns>List of telephony options.</returns>
        public TypeItemsModel GetTelephonyOptions()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetTelephonyOptions);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all client queue methods.
        /// </summary>
        /// <returns>List of client queue methods.</returns>
        public TypeItemsModel GetRoutingMethod()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetCallRoutingMethods);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all client queue participant approval policy methods.
        /// </summary>
        /// <returns>List of client queue participant approval policy methods.</returns>
        public TypeItemsModel GetParticipationPolicy()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetCallParticipantApprovalPolicies);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all exchange mailbox types.
        /// </summary>
        /// <returns>List of exchange mailbox types.</returns>
        public TypeItemsModel GetExgMailboxTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetExgMailboxTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all office 365 locales.
        /// </summary>
        /// <returns>List of office 365 locales.</returns>
        public TypeItemsModel GetOffice365Locales()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetOffice365Locales);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all office 365 time zones.
        /// </summary>
        /// <returns>List of office 365 time zones.</returns>
        public TypeItemsModel GetOffice365TimeZones()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetOffice365TimeZones);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all resource mailbox types.
        /// </summary>
        /// <returns>List of resource mailbox types.</returns>
        public TypeItemsModel GetResourceMailboxTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetResourceMailboxTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all public folder types.
        /// </summary>
        /// <returns>List of public folder types.</returns>
        public TypeItemsModel GetPublicFolderTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetExgPublicFolderTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all exchange mail domain types.
        /// </summary>
        /// <returns>List of exchange mail domain types.</returns>
        public TypeItemsModel GetExgMailDomainTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetExgMailDomainTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all exchange recipients types.
        /// </summary>
        /// <returns>List of exchange recipients types.</returns>
        public TypeItemsModel GetExchangeRecipientsTypes()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetExchangeRecipientsTypes);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all exchange blocked domain rule recipient location.
        /// </summary>
        /// <returns>List of exchange blocked domain rule recipient location.</returns>
        public TypeItemsModel GetExchangeBlockedDomainRuleRecipientLocation()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetExchangeBlockedDomainRuleRecipientLocation);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all response group call actions.
        /// </summary>
        /// <returns>List of response call actions.</returns>
        public TypeItemsModel GetResponseGroupCallActions()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetResponseGroupCallActions);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all workflow call actions.
        /// </summary>
        /// <returns>List of workflow call actions.</returns>
        public TypeItemsModel GetWorkflowCallActions()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetWorkflowCallActions);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all workflow languages.
        /// </summary>
        /// <returns>List of workflow languages.</returns>
        public TypeItemsModel GetWorkflowLanguages()
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixGetWorkflowLanguages);
            //Call Get
            return HttpClient<TypeItemsModel>.RetrieveData(uriBuilder);
        }
    }
}
