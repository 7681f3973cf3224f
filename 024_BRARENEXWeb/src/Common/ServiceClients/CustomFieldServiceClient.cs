/*
 * Wraps each custom-field operation as one back-end call: HcUriBuilder joins a
 * CustomFieldController route to WebConfig.ServiceRootUrl, a field id goes on as the customFieldId
 * query parameter where the call needs one, and HttpRequestHelper is given the url, any model and
 * the verb before Run returns the back end's typed answer. The methods share no state and need no
 * order of calls.
 */
using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.CustomField;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Lists, adds, updates, reads and deletes the panel's custom fields on the back end; a field is
    /// named by its CustomFieldId.
    /// </summary>
    public class CustomFieldServiceClient : ServiceClientBase
    {
        #region CustomFiledModels
        public CustomFieldsModel ListAllCustomFields(CustomFieldSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CustomFieldController.ListAllCustomFields);
            return HttpRequestHelper<CustomFieldsModel, CustomFieldSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Passes fieldDetail to the helper with POST and returns the CustomFieldModel the back end
        /// answers, not fieldDetail itself.
        /// </summary>
        public CustomFieldModel AddCustomField(CustomFieldModel fieldDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CustomFieldController.AddCustomField);
            return HttpRequestHelper<CustomFieldModel, CustomFieldModel>.Instance.Urlsetting(url, fieldDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public CustomFieldModel UpdateCustomField(CustomFieldModel fieldDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CustomFieldController.UpdateCustomField);
            // The id goes out twice, as this query parameter and inside the model sent with the
            // PUT; both are read from fieldDetail, so here they always agree.
            url.AddParameter("customFieldId", fieldDetail.CustomFieldId);
            return HttpRequestHelper<CustomFieldModel, CustomFieldModel>.Instance.Urlsetting(url, fieldDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteCustomField(int customFieldId)
        {
            // Unlike update, delete sends no model: the id in the query is all the back end gets.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CustomFieldController.DeleteCustomField);
            url.AddParameter("customFieldId", customFieldId);
            // The request type is object and Urlsetting gets only the url, because a DELETE here
            // carries no body.
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Same shape as delete but with GET, answering the field's detail as a CustomFieldModel.
        /// </summary>
        public CustomFieldModel GetCustomFieldDetail(int customFieldId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CustomFieldController.GetCustomFieldDetail);
            url.AddParameter("customFieldId", customFieldId);
            return HttpRequestHelper<CustomFieldModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        #endregion
    }
}
