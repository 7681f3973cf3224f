using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Exchange;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for response queue endpoints; single queues are addressed under "queue/{id}".
    /// </summary>
    public class SkypeResponseQueuesServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeQueueListModel GetAllResponseQueues(SkypeQueueSearchModel orgSearch)
        {
            // Search text is lower-cased and trimmed; blank text becomes null and is sent as an
            // empty "&ResponseQueueName=". Example: "Help " gives "&ResponseQueueName=help".
            var data = "?CurrentPage" + "=" + orgSearch.CurrentPage +
                "&PageSize" + "=" + orgSearch.PageSize +
                "&OrganizationId" + "=" + orgSearch.OrganizationId +
                "&ResponseQueueName" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.ResponseQueueName) ? System.Uri.EscapeDataString(orgSearch.ResponseQueueName.ToLower().Trim()) : null);
            var response = MakeGETrequest("skype/queues" + data);
            var responseQueues = Parser.Parse<SkypeQueueListModel>(response);

            return responseQueues;
        }



        /// <summary>
        /// add a new response queue
        /// </summary>
        /// <param name="orgData"></param>
        /// <returns>SkypeQueueModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeQueueModel AddResponseQueue(SkypeQueueModel orgData)
        {
            var response = MakePOSTrequest("skype/queues", Parser.GetJsonString(orgData));
            return Parser.Parse<SkypeQueueModel>(response);
        }

        /// <summary>
        /// Deletes a response queue by its id
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteResponseQueue(int userId)
        {
            // The parameter is named userId but is used as the queue id in the path.
            var response = MakeDELETErequest("skype/queues/" + userId);
            return Parser.Parse<StatusModel>(response);

        }

        /// <summary>
        /// get response queue detail
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>SkypeQueueModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeQueueModel GetResponseQueueDetail(int userId)
        {
            var response = MakeGETrequest("skype/queues/" + userId);
            var queueData = Parser.Parse<SkypeQueueModel>(response);
            return queueData;
        }

        /// <summary>
        /// Updates use PUT to the queue's properties, keyed by model.ResponseQueueId, and the reply is a status,
        /// not the updated queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateResponseQueue(SkypeQueueModel model)
        {
            // If model.ResponseQueueId is zero the request goes to "skype/queues/0/properties", which no queue answers.
            var response = MakePUTrequest("skype/queues/" + model.ResponseQueueId + "/properties", Parser.GetJsonString(model));
            return Parser.Parse<StatusModel>(response);
        }


        #region The queue pages' forms

        /// <summary>
        /// The queues as the list's grid shows them: those the condition list holds for (its Name is the queue's
        /// name), in the order asked, the grid's page of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SkypeQueueModel> ListSkypeResponseQueues(JQueryDataTableParamModel param, string sortOrder, string sortColumn, out int totalDisplayed, out int totalRecords, string conditionList)
        {
            var queues = GetAllResponseQueues(new SkypeQueueSearchModel { CurrentPage = 1, PageSize = 0 })?.SkypeQueues ?? new List<SkypeQueueModel>();
            var matching = ConditionList.Where(queues, conditionList, q => new { Name = q.ResponseQueueName ?? string.Empty, q.OrganizationId, QueueId = q.ResponseQueueId }).ToList();
            var page = ConditionList.Page(matching, param.iDisplayStart, param.iDisplayLength, sortColumn, sortOrder);
            totalRecords = matching.Count;
            totalDisplayed = page.Count;
            return page;
        }

        /// <summary>
        /// The queues the condition list holds for, the page asked (pages from 1; 0 is the first) in the order asked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Queue> ListQueue(int page, int pageSize, string sortOrder, string sortColumn, out int totalDisplayed, out int totalRows, string conditionList)
        {
            var queues = (GetAllResponseQueues(new SkypeQueueSearchModel { CurrentPage = 1, PageSize = 0 })?.SkypeQueues ?? new List<SkypeQueueModel>()).Select(ToQueue);
            var matching = ConditionList.Where(queues, conditionList, q => q).ToList();
            var result = ConditionList.Page(matching, (System.Math.Max(page, 1) - 1) * pageSize, pageSize, sortColumn, sortOrder);
            totalRows = matching.Count;
            totalDisplayed = result.Count;
            return result;
        }

        /// <summary>
        /// Adds the queue; answers its id, or throws with the back end's reason when it is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddQueue(SkypeQueueModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeResponseQueues.Add, model);
            ThrowIfRefused(response);
            return GetResultModel<SkypeQueueModel>(response).ResponseQueueId;
        }

        /// <summary>
        /// Saves the queue's properties; throws with the back end's reason when it is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateQueue(Queue queue)
        {
            if (queue == null)
            {
                throw new System.Web.HttpException(404, "The response queue was not found.");
            }
            ThrowIfRefused(GetResponse(ApiRoutes.SkypeResponseQueues.Update, new
            {
                queue.QueueId,
                ResponseQueueName = queue.DisplayName,
                queue.OrganizationId,
                queue.Description,
                queue.AgentAlertTime,
                TimeoutPeriod = queue.TimeoutThreshold,
                TimeoutAction = queue.TimeoutActionType,
                TimeoutAddress = queue.TimeoutActionTarget,
                MaximumCalls = queue.OverflowThreshold,
                OverflowAction = queue.OverflowThresholdAction,
                OverflowAddress = queue.OverflowActionTarget
            }));
        }

        /// <summary>
        /// Deletes the queue; throws with the back end's reason when it is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteQueue(Queue queue)
        {
            if (queue == null)
            {
                throw new System.Web.HttpException(404, "The response queue was not found.");
            }
            ThrowIfRefused(GetResponse(ApiRoutes.SkypeResponseQueues.Delete(queue.QueueId)));
        }

        /// <summary>
        /// The response groups' call actions the condition list holds for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<TypeItem> GetTypeItems(string conditionList)
        {
            var items = (GetResultModel<TypeItemsModel>(GetResponse(ApiRoutes.SkypeResponseQueues.CallActions))?.TypeItems ?? new List<TypeItemModel>())
                .Select(i => new TypeItem { TypeItemId = i.TypeItemId, TypeId = (int)BusinessConstants.TypeItemType.CallActionType, TypeItemName = i.DisplayName });
            return ConditionList.Where(items, conditionList, i => i).ToList();
        }

        /// <summary>
        /// The panel's message of that key.
        /// </summary>
        public string GetResourceValueByKey(string key)
        {
            return ResourceManager.GetResource(key);
        }

        /// <summary>
        /// The response group's members to pick from: the Skype users with enterprise voice of its organization (those
        /// the condition list holds for), a page of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MailboxRecipient> ListUserMailboxRecipients(JQueryDataTableParamModel param, string sortOrder, string sortColumn, out int totalDisplayed, out int totalRows, string conditionList, int responseGroupId)
        {
            var group = GetResultModel<JObject>(GetResponse(ApiRoutes.SkypeResponseGroups.GetResponseGroupDetail(responseGroupId.ToString())));
            var organizationId = (int?)group?["OrganizationId"] ?? 0;
            var organization = GetResponse(ApiRoutes.SkypeResponseGroups.Organization(organizationId));
            var ownerId = organization.IsSuccessStatusCode ? (int?)GetResultModel<JObject>(organization)?["OwnerId"] ?? 0 : 0;
            var users = GetResultModel<JObject>(GetResponse(ApiRoutes.SkypeUsers.GetAll, new { OrganizationId = organizationId, EnterpriseVoiceEnabled = true }));
            var recipients = (users?["result"] as JArray ?? new JArray()).Where(u => (bool?)u["EnterpriseVoiceEnabled"] == true)
                .Select(u => new MailboxRecipient { RecipientId = (int?)u["SkypeUserId"] ?? 0, DisplayName = (string)u["DisplayName"], EmailAddress = (string)u["SIPAddress"] });
            var matching = ConditionList.Where(recipients, conditionList, r => new { OrganizationId = organizationId, OwnerId = ownerId }).ToList();
            var page = ConditionList.Page(matching, param.iDisplayStart, param.iDisplayLength, sortColumn, sortOrder);
            totalRows = matching.Count;
            totalDisplayed = page.Count;
            return page;
        }

        /// <summary>
        /// The response group's locations to pick from: the Skype servers it is on (their names and addresses), those
        /// the condition list holds for, a page of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<MailboxRecipient> ListLocationRecipients(JQueryDataTableParamModel param, string sortOrder, string sortColumn, out int totalDisplayed, out int totalRows, string conditionList, int responseGroupId)
        {
            var group = GetResultModel<JObject>(GetResponse(ApiRoutes.SkypeResponseGroups.GetResponseGroupDetail(responseGroupId.ToString())));
            var organizationId = (int?)group?["OrganizationId"] ?? 0;
            var organization = GetResponse(ApiRoutes.SkypeResponseGroups.Organization(organizationId));
            var ownerId = organization.IsSuccessStatusCode ? (int?)GetResultModel<JObject>(organization)?["OwnerId"] ?? 0 : 0;
            var locations = (group?["SkypeServersList"] as JArray ?? new JArray())
                .Select(s => new MailboxRecipient { RecipientId = (int?)s["SkypeServerId"] ?? 0, DisplayName = (string)s["ServerName"], EmailAddress = (string)s["Ip"] });
            var matching = ConditionList.Where(locations, conditionList, r => new { OrganizationId = organizationId, OwnerId = ownerId }).ToList();
            var page = ConditionList.Page(matching, param.iDisplayStart, param.iDisplayLength, sortColumn, sortOrder);
            totalRows = matching.Count;
            totalDisplayed = page.Count;
            return page;
        }

        private static Queue ToQueue(SkypeQueueModel model)
        {
            return new Queue
            {
                QueueId = model.ResponseQueueId,
                DisplayName = model.ResponseQueueName,
                OrganizationId = model.OrganizationId,
                Description = model.Description,
                AgentAlertTime = model.AgentAlertTime,
                TimeoutThreshold = model.TimeoutPeriod,
                TimeoutActionType = model.TimeoutAction,
                TimeoutActionTarget = model.TimeoutAddress,
                OverflowThreshold = model.MaximumCalls,
                OverflowThresholdAction = model.OverflowAction,
                OverflowActionTarget = model.OverflowAddress
            };
        }

        /// <summary>
        /// A refusal throws with its reason: the back end's error (its message and the fields it concerns) or the
        /// input's errors.
        /// </summary>
        private void ThrowIfRefused(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }
            var answer = GetResultModel<JObject>(response);
            var error = answer?["Error"] as JObject;
            var reason = error != null
                ? (string)error["Message"] + " (" + string.Join(": ", new[] { (string)error["Fields"], (string)error["Code"] }.Where(t => !string.IsNullOrEmpty(t))) + ")"
                : string.Join(" ", (answer?["Errors"] as JArray ?? new JArray()).Select(e => (string)e));
            throw new System.Web.HttpException((int)response.StatusCode, string.IsNullOrWhiteSpace(reason) ? response.StatusCode.ToString() : reason);
        }

        #endregion
    
        /// <summary>
        /// Reads only the general settings of a queue, parsed into the same model as the full
        /// detail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeQueueModel GetResponseQueueProperties(int queueId)
        {
            var response = MakeGETrequest("skype/queues/" + queueId + "/properties");
            var queueData = Parser.Parse<SkypeQueueModel>(response);
            return queueData;
        }
    }
}
