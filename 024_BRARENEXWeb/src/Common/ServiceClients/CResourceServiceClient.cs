namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Resources.Controllers;
    using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

    #endregion

    /// <summary>
    /// Client for cloud resources: adds, updates, deletes, reads and lists them on the back end. The
    /// back end has no name check, so IsCResourceNameAvailable gives null.
    /// </summary>
    public class CResourceServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// The passed detail is not modified; the back end's saved resource is returned.
        /// </summary>
        public CResourceModel AddCResource(CResourceModel cResourceDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CResourceController.AddCResource);
            return HttpRequestHelper<CResourceModel, CResourceModel>.Instance.Urlsetting(url, cResourceDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateCResource(CResourceModel cResourceDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CResourceController.UpdateCResource);
            url.AddParameter("cResourceId", cResourceDetail.CompositeResourceId);
            // the back end answers 200 without a body once it is saved
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, cResourceDetail);
        }

        public StatusModel DeleteCResource(int cResourceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CResourceController.DeleteCResource);
            url.AddParameter("cResourceId", cResourceId);
            // the back end answers true once deleted, a message when it refuses
            var deleted = HttpRequestHelper<object, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
            return new StatusModel { IsSuccess = true.Equals(deleted) };
        }

        public CResourceModel GetCResourceDetail(int cResourceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CResourceController.GetCResourceDetail);
            url.AddParameter("cResourceId", cResourceId);
            return HttpRequestHelper<CResourceModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public CResourcesModel GetAllCResources(CResourceSearchModel searchDetail)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CResourceController.GetAllCResources);
            return HttpRequestHelper<CResourcesModel, CResourceSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// No route of the back end checks a name, so the result is null for any name and a name
        /// check always needs a null guard.
        /// </summary>
        public StatusModel IsCResourceNameAvailable(string cResourceName)
        {
            return null;
        }

        #endregion Public Methods
    }
}
