/*
 * Calls the back end's Office 365 mail-domain routes. Each method builds a URL from the configured
 * service root plus a route, then sends it through a base-class helper: Get, Post, DeleteDataAsync
 * or SendStatus. It blocks on .Result and reads the JSON body into a model. The methods share no
 * state. AddMailDomain stamps the HTTP outcome onto its model, and GetMailDomainDnsRecord returns
 * null on a failed status. The other direct reads return whatever the body deserializes to,
 * whatever the status.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class Office365MailDomainsServiceClient : ServiceClientBase
    {
        #region Public_Methods

        public Office365MailDomainModel AddMailDomain(Office365MailDomainModel orgData)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.O365MaiLDomains.BASE_O365_MAIL_DOMAIN_URL + Actions.O365MaiLDomains.ADD_MAIL_DOMAIN;
            HttpResponseMessage output = Post(serviceUrl, orgData);
            Office365MailDomainModel _Output = output.Content.ReadAsAsync<Office365MailDomainModel>().Result;
            // IsSuccess is set after deserializing, so the status code replaces any flag the body
            // carried. A failed add still returns the body's fields, with IsSuccess false.
            _Output.IsSuccess = output.IsSuccessStatusCode;
            return _Output;
        }

        public O365MailDomainsModel GetAllMailDomains(Office365MailDomainSearchModel orgSearch)
        {
            // This route is a literal rather than one built from the Modules/Actions constants,
            // and the id is appended as text. For example, OrganizationId 12 gives
            // /exchange/mail-domains?OrganizationId=12.
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + "/exchange/mail-domains?OrganizationId=" + orgSearch.OrganizationId;
            HttpResponseMessage output = Get(serviceUrl);
            O365MailDomainsModel _Output = output.Content.ReadAsAsync<O365MailDomainsModel>().Result;
            return _Output;
        }

        public Office365MailDomainModel GetMailDomainDetail(int mailDomainId,int organizationId)
        {
            // Both ids go in the query string. For example, mailDomainId 5 and organizationId 2
            // give ...?mailDomainId=5&organizationId=2.
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.O365MaiLDomains.BASE_O365_MAIL_DOMAIN_URL + Actions.O365MaiLDomains.GET_MAIL_DOMAIN_DETAIL + "?mailDomainId=" + mailDomainId+ "&organizationId="+ organizationId;
            HttpResponseMessage output = Get(serviceUrl);
            Office365MailDomainModel _Output = output.Content.ReadAsAsync<Office365MailDomainModel>().Result;
            return _Output;
        }

        public StatusModel DeleteMailDomain(int mailDomainId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.O365MaiLDomains.BASE_O365_MAIL_DOMAIN_URL + "/" + mailDomainId;
            // The id travels in the route, the helper gets null for its other two arguments, and
            // the call blocks on Result before the body is read.
            HttpResponseMessage output = DeleteDataAsync(serviceUrl, null, null).Result;
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Only the model's Id is used, to pick the domain in the route; the rest of the model is
        /// not passed to SendStatus.
        /// </summary>
        public StatusModel VerifyMailDomain(Office365MailDomainVerificationModel model)
        {
            // a refusal may come as its message alone (a domain the caller may not verify), so the answer is read as a status
            return SendStatus<StatusModel>(HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(Common.Constants.Config.ServiceRootUrl, Modules.O365MaiLDomains.BASE_O365_MAIL_DOMAIN_URL + "/" + model.Id));
        }

        public Office365MailDomainModel GetMailDomainDnsRecord(int mailDomainId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.O365MaiLDomains.BASE_O365_MAIL_DOMAIN_URL + "/" + mailDomainId + Actions.O365MaiLDomains.GET_DNS_RECORD;
            HttpResponseMessage output = Get(serviceUrl);
            // A failed status yields null and the body is not read, so callers must check for null
            // before using the DNS records.
            Office365MailDomainModel _Output = output.IsSuccessStatusCode ? output.Content.ReadAsAsync<Office365MailDomainModel>().Result : null;
            return _Output;
        }

        #endregion
    }
}
