/*
 * Calls the back end's subscription routes in two styles. The calls on subscription/... and
 * subscriptions/all serialize with the shared settings, block on .Result and throw with the status
 * name on anything but 200. The organization calls on office365/... read lists through the private
 * SubscriptionList wrapper. AddSubscription and EditSubscription put the caller's token in
 * AuthToken before sending, then turn any answer into a SubscriptionResponse through ToResponse
 * instead of throwing. StatusReply is the shape ToResponse reads from every answer.
 */
using BRARENEX.Common;
using BRARENEX.Web.Messages;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class Office365SubscriptionsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Posts the model to subscription/add; the overload further down that takes a token uses
        /// the office365 route instead.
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
            // Update goes by POST to subscription/update, while EditSubscription changes a
            // quantity by PUT on office365/subscriptions/{id}.
            var response = PostDataAsync("subscription/update", null, dataJson).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<StatusModel>(responseJson, serializerSettings);
            }
            else throw new Exception(response.StatusCode.ToString());
        }
        /// <summary>
        /// Resume and suspend POST with no body to subscription/resume/{id} and
        /// subscription/suspend/{id}; EditSubscription reaches the same actions by PUT on
        /// office365/subscriptions/{id}/resume or /suspend.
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
            #region Organization subscriptions

        /// <summary>
        /// The organization's subscriptions (GET office365/{organizationId}/subscriptions).
        /// </summary>
        public IEnumerable<Office365SubscriptionsModel> GetSubscriptions(int organizationId)
        {
            // The back end wraps the list under Subscriptions, which is read through
            // SubscriptionList; a missing list becomes an empty one.
            var response = GetDataAsync(string.Format("office365/{0}/subscriptions", organizationId), null).Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                var list = JsonConvert.DeserializeObject<SubscriptionList>(responseJson, _GetJSONSerializerSettings());
                return list.Subscriptions ?? new List<Office365SubscriptionsModel>();
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// One subscription (GET office365/subscriptions/{subscriptionId}); an empty one (id 0) when
        /// the back end knows none.
        /// </summary>
        public Office365SubscriptionsModel GetSubscription(int subscriptionId)
        {
            var response = GetDataAsync(string.Format("office365/subscriptions/{0}", subscriptionId), null).Result;
            // NotFound is tested before OK, so an unknown id gives an empty model while every
            // other non-200 answer throws.
            if (response.StatusCode == HttpStatusCode.NotFound) return new Office365SubscriptionsModel();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseJson = response.Content.ReadAsStringAsync().Result;
                return JsonConvert.DeserializeObject<Office365SubscriptionsModel>(responseJson, _GetJSONSerializerSettings());
            }
            else throw new Exception(response.StatusCode.ToString());
        }

        /// <summary>
        /// Adds the request's subscription to its organization (POST office365/{organizationId}/subscriptions),
        /// with the signed-in user's token.
        /// </summary>
        public SubscriptionResponse AddSubscription(AddSubscriptionRequest request, string token)
        {
            // The caller's token is stored in AuthToken on this instance before the request is
            // sent.
            AuthToken = token;
            var subscription = request.Subscription;
            // The body wraps the one subscription as {OrganizationId, Subscriptions:
            // [subscription]}, with names written as the serializer settings render them. The
            // organization id also goes into the route.
            var json = JsonConvert.SerializeObject(new { subscription.OrganizationId, Subscriptions = new[] { subscription } }, _GetJSONSerializerSettings());
            return ToResponse(PostDataAsync(string.Format("office365/{0}/subscriptions", subscription.OrganizationId), null, json).Result);
        }

        /// <summary>
        /// Changes the request's subscription: its quantity (PUT office365/subscriptions/{id}), or, when
        /// no quantity is given, its activation status (PUT .../resume or .../suspend).
        /// </summary>
        public SubscriptionResponse EditSubscription(EditSubscriptionRequest request, string token)
        {
            AuthToken = token;
            var subscription = request.Subscription;
            // A positive Quantity chooses the quantity update and sends the whole model; 0 or less
            // falls through to the status change. Subscription 12 with Quantity 5 is a PUT of
            // office365/subscriptions/12.
            if (subscription.Quantity > 0)
                return ToResponse(PutDataAsync(string.Format("office365/subscriptions/{0}", subscription.SubscriptionId), null, JsonConvert.SerializeObject(subscription, _GetJSONSerializerSettings())).Result);
            // Only Status Active resumes; every other status suspends. Subscription 12 with
            // Quantity 0 and Status Active is a PUT of office365/subscriptions/12/resume.
            var action = subscription.Status == BRARENEX.Web.Common.Enums.Status.Active ? "resume" : "suspend";
            return ToResponse(PutDataAsync(string.Format("office365/subscriptions/{0}/{1}", subscription.SubscriptionId, action), null, null).Result);
        }

        /// <summary>
        /// The back end's answer as an action status and its message (the back end refuses with a status other than 200, its
        /// reason in a message or, for an input its rules refuse, in the rules broken).
        /// </summary>
        private static SubscriptionResponse ToResponse(HttpResponseMessage response)
        {
            // The body is read on every status. An empty body deserializes to null and a new
            // StatusReply stands in, while a body that is not JSON makes DeserializeObject throw.
            var status = JsonConvert.DeserializeObject<StatusReply>(response.Content.ReadAsStringAsync().Result, _GetJSONSerializerSettings()) ?? new StatusReply();
            // Success depends on the status code alone. The message is the first non-null of
            // Message, ErrorDesc, ErrorCode, the Errors joined with spaces, and the status name. A
            // 400 with {"Errors":["Quantity is required"]} gives Failed and "Quantity is
            // required"; an empty 200 gives Successful and "OK".
            return new SubscriptionResponse { Status = response.StatusCode == HttpStatusCode.OK ? ActionStatus.Successful : ActionStatus.Failed, Message = status.Message ?? status.ErrorDesc ?? status.ErrorCode ?? (status.Errors == null ? null : string.Join(" ", status.Errors)) ?? response.StatusCode.ToString() };
        }

        /// <summary>
        /// Holds whichever of these fields an answer carries; absent ones stay null, and ToResponse
        /// passes over them.
        /// </summary>
        private class StatusReply
        {
            public string Message { get; set; }

            public string ErrorCode { get; set; }

            public string ErrorDesc { get; set; }

            /// <summary>
            /// The rules a refused input broke (the back end's model validation).
            /// </summary>
            public List<string> Errors { get; set; }
        }

        /// <summary>
        /// Matches the back end's list reply, whose subscriptions sit under Subscriptions.
        /// </summary>
        private class SubscriptionList
        {
            public List<Office365SubscriptionsModel> Subscriptions { get; set; }
        }

        #endregion
    }
}
