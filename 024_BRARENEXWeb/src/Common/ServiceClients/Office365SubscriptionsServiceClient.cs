using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each call blocks on the async HTTP task with .Result, so a fault surfaces wrapped in an
    /// AggregateException rather than as the inner exception.
    /// </summary>
    public class Office365SubscriptionsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Sends a SubscriptionsModel but parses the reply as a single SubscriptionModel, so
        /// request and response shapes differ.
        /// </summary>
        public SubscriptionModel AddSubscription(SubscriptionsModel orgData)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgData, serializerSettings);
            var response = PostDataAsync("subscription/add", null, orgJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SubscriptionModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// The search model is serialized but never sent: the GET carries no body or query, so
        /// every call returns the same full list whatever filter is passed.
        /// </summary>
        public SubscriptionsModel GetAllSubscriptions(Office365SubscriptionSearchModel orgSearch)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var orgJson = JsonConvert.SerializeObject(orgSearch, serializerSettings);
            var response = GetDataAsync("subscriptions/all", null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SubscriptionsModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public SubscriptionModel GetSubscriptionDetail(int subscriptionId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            // The id goes straight into the path, so a zero or negative id is sent as is and the
            // backend decides the result.
            var response = GetDataAsync(string.Format("subscription/{0}", subscriptionId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<SubscriptionModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public StatusModel UpdateSubscription(SubscriptionModel model)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var dataJson = JsonConvert.SerializeObject(model, serializerSettings);
            var response = PostDataAsync("subscription/update", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Resume and suspend post no body; the subscription id in the path is the only input.
        /// </summary>
        public StatusModel ResumeSubscription(int subscriptionId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = PostDataAsync(String.Format("subscription/resume/{0}", subscriptionId), null, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        public StatusModel SuspendSubscription(int subscriptionId)
        {
            var serializerSettings = _GetJSONSerializerSettings();
            var response = PostDataAsync(String.Format("subscription/suspend/{0}", subscriptionId), null, null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
    }
}
