using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.DomainRegistrant;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using HttpMethod = System.Net.Http.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The registrars and the signed-in user's account with each (its settings, activation and privacy prices),
    /// through the back end's domain-registrant routes.
    /// </summary>
    public class DomainRegistrantServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The registrars as list rows; the search is given their count.
        /// </summary>
        public IList<DomainRegistrantConfigurationModel> GetDomainRegistrants(ref DomainRegistrantSearchModel searchModel)
        {
            var rows = GetDomainRegistrants().Rows;
            searchModel.TotalRecords = rows.Count;
            return rows;
        }

        /// <summary>
        /// The registrars, each as a row of the list (its id, name, type and whether it is active).
        /// </summary>
        public DomainRegistrantListModel GetDomainRegistrants()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.GetAllDomainRegistrants);
            var registrants = HttpRequestHelper<DomainRegistrantsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(BRARENEX.Common.HttpRequest.Method.HttpMethod.Get).Run();
            return new DomainRegistrantListModel
            {
                Rows = (registrants?.DomainRegistrants ?? new List<DomainRegistrantModel>()).Select(r => new DomainRegistrantConfigurationModel
                {
                    RegistrantId = r.DomainRegId,
                    DomainRegId = r.DomainRegId,
                    RegistrarName = r.RegistrantName,
                    RegistrarLogo = r.UserReg,
                    RegistrantName = r.RegistrantName,
                    IsActive = r.Activated
                }).ToList()
            };
        }

        /// <summary>
        /// The registrar's account settings of the signed-in user: each variable the registrar asks and its value.
        /// </summary>
        public DomainRegistrantConfigurationModel GetDomainRegistrantConfigured(int registrantId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.GetDomainRegistrantConfiguration)
                .AddParameter("registrantId", registrantId).AddParameter("UserId", UserContext.FromSession().UserId);
            var variables = HttpRequestHelper<DomainRegistrantConfigurationsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(BRARENEX.Common.HttpRequest.Method.HttpMethod.Get).Run()?.DomainRegistrantConfiguration ?? new List<DomainRegistrantConfigurationModel>();
            return new DomainRegistrantConfigurationModel { RegistrantId = registrantId, DomainRegId = registrantId, Variables = variables };
        }

        /// <summary>
        /// Saves the signed-in user's values of the registrar's variables.
        /// </summary>
        public bool AddDomainRegistrantConfiguration(DomainRegistrantConfigurationModel inputModel)
        {
            inputModel.UserId = UserContext.FromSession().UserId;
            inputModel.DomainRegId = inputModel.DomainRegId > 0 ? inputModel.DomainRegId : inputModel.RegistrantId;
            return SendStatus<StatusModel>(HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.AddDomainRegistrantConfiguration),
                new { inputModel.DomainRegId, inputModel.UserId, inputModel.RegDetailId, inputModel.RegDetailValue }).IsSuccess;
        }

        public bool EnDisableDomainRegistrant(int domainRegId, bool isActivate)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.UpdateDomainRegistrant).AddParameter("registrantId", domainRegId);
            return SendStatus<StatusModel>(HttpMethod.Put, url, new { DomainRegId = domainRegId, Activated = isActivate }).IsSuccess;
        }

        /// <summary>
        /// The signed-in user's privacy prices at the registrar.
        /// </summary>
        public DomainRegistrantPrivacyModel GetDomainRegistrantPrivacy(int registrantId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.GetDomainRegistrantPrivacy)
                .AddParameter("registrantId", registrantId).AddParameter("UserId", UserContext.FromSession().UserId);
            var privacy = SendStatus<DomainRegistrantPrivacyModel>(HttpMethod.Get, url);
            privacy.DomainRegId = registrantId;
            return privacy;
        }

        /// <summary>
        /// The privacy prices at the registrar, as JSON for the page.
        /// </summary>
        public string GetRegistrarPrivacy(int registrantId)
        {
            var privacy = GetDomainRegistrantPrivacy(registrantId);
            return JsonConvert.SerializeObject(new { privacy.DomainRegId, privacy.RegistrationPrice, privacy.RenewalPrice });
        }

        public bool AddDomainRegistrantPrivacy(DomainRegistrantPrivacyModel inputModel)
        {
            inputModel.UserId = UserContext.FromSession().UserId;
            return SendStatus<StatusModel>(HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.SetDomainRegistrantPrivacy),
                new { inputModel.DomainRegId, inputModel.UserId, inputModel.RegistrationPrice, inputModel.RenewalPrice }).IsSuccess;
        }

        public bool DeleteRegistrar(int registrantId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DomainRegistrantsController.DeleteRegistrant).AddParameter("registrantId", registrantId);
            return SendStatus<StatusModel>(HttpMethod.Delete, url).IsSuccess;
        }
    }
}
