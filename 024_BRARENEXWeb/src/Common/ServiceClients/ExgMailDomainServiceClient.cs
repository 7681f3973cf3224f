using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call passes the Exchange database name, while the directory and signup clients use the
    /// inventory database.
    /// </summary>
    public class ExgMailDomainServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The back end's refusal of a name it already keeps.
        /// </summary>
        private const string MailDomainNotAvailable = "Domain is not available";

        public ExchangeMailDomainsModel GetAllExchangeMailDomains(ExchangeMailDomainSearchModel exgMdSearch)
        {
            var allExgMailDomains = GetResponse<ExchangeMailDomainsModel>(string.Format("{0}?OrganizationId={1}&MailDomain={2}&CurrentPage={3}&PageSize={4}&IsVerified={5}", GetControllerAction<ExchangeMailDomainController>(a => a.List()), exgMdSearch.OrganizationId, HttpUtility.UrlEncode(exgMdSearch.MailDomain ?? string.Empty), exgMdSearch.CurrentPage, exgMdSearch.PageSize, exgMdSearch.IsVerified), ConstantSqlDbNames.ExchangeDb);
            return allExgMailDomains.GenericResult;
        }

        public ExchangeMailDomainModel AddExgMailDomain(ExchangeMailDomainModel exgMailDomain)
        {
            var mailDomainModel = PostResponse<ExchangeMailDomainModel>(GetControllerAction<ExchangeMailDomainController>(a => a.Add()), exgMailDomain, ConstantSqlDbNames.ExchangeDb);
            return Answered(mailDomainModel);
        }
        public ExchangeMailDomainModel GetExchangeMaildomainDetail(int exgMaildomainId)
        {
            // Detail lookup and editing share the Edit action's route: the detail lookup is a GET
            // of the domain's id, and the edit is a PUT to it with the model in the body.
            var model = GetResponse<ExchangeMailDomainModel>(string.Format("{0}/{1}", GetControllerAction<ExchangeMailDomainController>(a => a.Edit()), exgMaildomainId), ConstantSqlDbNames.ExchangeDb);
            return model.GenericResult;
        }

        public ExchangeMailDomainModel EditExgMailDomain(ExchangeMailDomainModel exgMailDomain)
        {
            // The server sends back the edited model, so callers should read the returned values
            // rather than the ones they sent.
            var mailDomainModel = PutResponse<ExchangeMailDomainModel>(string.Format("{0}/{1}", GetControllerAction<ExchangeMailDomainController>(a => a.Edit()), exgMailDomain.MailDomainId), exgMailDomain);
            return Answered(mailDomainModel);
        }

        public StatusModel DeleteExgMailDomain(int mailDomainId)
        {
            var exgMailDomain = DeleteResponse<StatusModel>(string.Format("{0}/{1}", GetControllerAction<ExchangeMailDomainController>(a => a.Delete()), mailDomainId));
            return Answered(exgMailDomain);
        }

        public StatusModel EnableDisableMailDomain(UpdateMailDomainModel exgMailDomain)
        {
            // One endpoint handles both enabling and disabling, and the target state is carried
            // inside UpdateMailDomainModel.
            var statusModel = PutResponse<StatusModel>(string.Format(GetControllerAction<ExchangeMailDomainController>(a => a.EnableDisableMailDomain()), exgMailDomain.MailDomainId), exgMailDomain);
            return Answered(statusModel);
        }

        /// <summary>
        /// Adds the domain; NotUnique when the back end finds the name already kept. reason: the back
        /// end's refusal, or what went wrong after the domain was added (a trigger that could not run).
        /// </summary>
        public CreateResult Create(ExchangeMailDomainModel exgMailDomain, out string reason)
        {
            var result = AddExgMailDomain(exgMailDomain);
            reason = result?.ErrorDesc ?? result?.ErrorCode;
            return result != null && result.IsSuccess ? CreateResult.Success
                : result != null && result.ErrorCode == MailDomainNotAvailable ? CreateResult.NotUnique : CreateResult.Failed;
        }

        public UpdateResult Update(ExchangeMailDomainModel exgMailDomain)
        {
            var result = EditExgMailDomain(exgMailDomain);
            return result != null && result.IsSuccess ? UpdateResult.Success : UpdateResult.Failed;
        }

        /// <summary>
        /// Deletes the domain; null when the back end knows no such domain. ErrorDesc: what went wrong
        /// after it was deleted (a trigger that could not run).
        /// </summary>
        public ExchangeMailDomainResultModel Delete(int mailDomainId)
        {
            var mailDomain = GetExchangeMaildomainDetail(mailDomainId);
            if (mailDomain == null || mailDomain.MailDomainId == 0)
            {
                return null;
            }

            var status = DeleteExgMailDomain(mailDomainId);
            return new ExchangeMailDomainResultModel { OrganizationId = mailDomain.OrganizationId, DeleteResult = status != null && status.IsSuccess ? DeleteResult.Success : DeleteResult.Failed, ErrorDesc = status?.ErrorDesc };
        }

        /// <summary>
        /// Disables an enabled domain and enables a disabled one; null when the back end knows no
        /// such domain.
        /// </summary>
        public ExchangeMailDomainResultModel EnableDisable(int mailDomainId)
        {
            var mailDomain = GetExchangeMaildomainDetail(mailDomainId);
            if (mailDomain == null || mailDomain.MailDomainId == 0)
            {
                return null;
            }

            var status = EnableDisableMailDomain(new UpdateMailDomainModel { MailDomainId = mailDomainId, MailDomainType = mailDomain.MailDomainType, IsDisabled = !mailDomain.IsDisabled });
            return new ExchangeMailDomainResultModel { OrganizationId = mailDomain.OrganizationId, MailDomainChangeStateResult = status != null && status.IsSuccess ? MailDomainChangeStateResult.Success : MailDomainChangeStateResult.Failed };
        }

        /// <summary>
        /// Every mail domain of the organization (one page of them all).
        /// </summary>
        public IList<ExchangeMailDomainModel> GetOrganizationMailDomains(int organizationId)
        {
            var domains = GetAllExchangeMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = organizationId, CurrentPage = 1, PageSize = int.MaxValue });
            return domains?.ExchangeMailDomains ?? new List<ExchangeMailDomainModel>();
        }

        /// <summary>
        /// The organization's first mail domain, its default one; an empty model when it has none.
        /// </summary>
        public ExchangeMailDomainModel GetExchangePrimaryMailDomain(int organizationId)
        {
            var domains = GetOrganizationMailDomains(organizationId);
            return domains.Count > 0 ? domains[0] : new ExchangeMailDomainModel();
        }

        /// <summary>
        /// The back end's answer, a success when its HTTP status is (its refusals are 400, and its
        /// answers don't carry IsSuccess on every success).
        /// </summary>
        private static T Answered<T>(ServiceResponse<T> response) where T : StatusModel
        {
            if (response.GenericResult != null)
            {
                response.GenericResult.IsSuccess = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
            }

            return response.GenericResult;
        }
    }
}
