using System.Collections.Generic;
using System.Web;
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
        public ExchangeMailDomainsModel GetAllExchangeMailDomains(ExchangeMailDomainSearchModel exgMdSearch)
        {
            var allExgMailDomains = PostResponse<ExchangeMailDomainsModel>(GetControllerAction<ExchangeMailDomainController>(a => a.List()), exgMdSearch, ConstantSqlDbNames.ExchangeDb);
            return allExgMailDomains.GenericResult;
        }

        public ExchangeMailDomainModel AddExgMailDomain(ExchangeMailDomainModel exgMailDomain)
        {
            var mailDomainModel = PostResponse<ExchangeMailDomainModel>(GetControllerAction<ExchangeMailDomainController>(a => a.Add()), exgMailDomain, ConstantSqlDbNames.ExchangeDb);
            return mailDomainModel.GenericResult;
        }
        public ExchangeMailDomainModel GetExchangeMaildomainDetail(int exgMaildomainId)
        {
            // Detail lookup and editing share the Edit action's route: the detail lookup is a GET
            // with mailDomainId in the query, and the edit is a POST with the model in the body.
            var model = GetResponse<ExchangeMailDomainModel>(string.Format("{0}?mailDomainId={1}", GetControllerAction<ExchangeMailDomainController>(a => a.Edit()), exgMaildomainId), ConstantSqlDbNames.ExchangeDb);
            return model.GenericResult;
        }

        public ExchangeMailDomainModel EditExgMailDomain(ExchangeMailDomainModel exgMailDomain)
        {
            // The server sends back the edited model, so callers should read the returned values
            // rather than the ones they sent.
            var mailDomainModel = PostResponse<ExchangeMailDomainModel>(GetControllerAction<ExchangeMailDomainController>(a => a.Edit()), exgMailDomain, ConstantSqlDbNames.ExchangeDb);
            return mailDomainModel.GenericResult;
        }

        public StatusModel DeleteExgMailDomain(int mailDomainId)
        {
            var exgMailDomain = GetResponse<StatusModel>(string.Format("{0}?mailDomainId={1}", GetControllerAction<ExchangeMailDomainController>(a => a.Delete()), mailDomainId), ConstantSqlDbNames.ExchangeDb);
            return exgMailDomain.GenericResult;
        }

        public StatusModel EnableDisableMailDomain(UpdateMailDomainModel exgMailDomain)
        {
            // One endpoint handles both enabling and disabling, and the target state is carried
            // inside UpdateMailDomainModel.
            var statusModel = PostResponse<StatusModel>(GetControllerAction<ExchangeMailDomainController>(a => a.EnableDisableMailDomain()), exgMailDomain, ConstantSqlDbNames.ExchangeDb);
            return statusModel.GenericResult;
        }
    }
}
