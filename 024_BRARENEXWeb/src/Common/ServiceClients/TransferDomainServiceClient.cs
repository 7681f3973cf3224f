using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.DomainRegistrant;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.TransferDomain;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Incoming domain transfers, ordered at a registrar, through the back end's transfer-domain routes.
    /// </summary>
    public class TransferDomainServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The user's transfers.
        /// </summary>
        public TransferedDomainsModel SearchTransferedDomain(TransferedDomainSearchModel searchModel, int userId)
        {
            searchModel.UserId = userId;
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TransferDomainController.GetAllTransferDomain);
            return HttpRequestHelper<TransferedDomainsModel, TransferedDomainSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The transfer, or null when the back end knows none of that id.
        /// </summary>
        public TransferedDomainModel GetTransferDomainByTransferDomainId(int transferId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TransferDomainController.GetTransferedDomainDetails).AddParameter("domainId", transferId);
            var transfer = SendStatus<TransferedDomainModel>(System.Net.Http.HttpMethod.Get, url);
            return transfer.IsSuccess ? transfer : null;
        }

        /// <summary>
        /// Orders the transfer for the user; a refusal's reason is the answer's ErrorDesc.
        /// </summary>
        public TransferedDomainModel SaveTransferDomain(TransferedDomainModel transfer, int userId)
        {
            transfer.UserId = userId;
            return SendStatus<TransferedDomainModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, TransferDomainController.AddTransferDomain), transfer);
        }

        public StatusModel DeleteTransferDomain(int transferId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TransferDomainController.DeleteTransferedDomain).AddParameter("domainId", transferId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        /// The registrars a transfer can be ordered at.
        /// </summary>
        public DomainRegistrantsModel GetDomainRegistrants()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TransferDomainController.GetAllDomainRegistrants);
            return HttpRequestHelper<DomainRegistrantsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
