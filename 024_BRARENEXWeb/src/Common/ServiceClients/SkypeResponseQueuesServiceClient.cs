using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;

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
            // empty "&text=". Example: "Help " gives "&text=help".
            var data = " ?offset" + "=" + orgSearch.Offset +
                "&jtStartIndex" + "=" + orgSearch.jTStartIndex +
                "&jtPageSize" + "=" + orgSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.ResponseQueueName) ? orgSearch.ResponseQueueName.ToLower().Trim() : null);
            // The text is appended without URL encoding.
            var response = MakeGETrequest("api/skype-queues" + data);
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
            var response = MakePOSTrequest("api/skype-queues/queue", Parser.GetJsonString(orgData));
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
            var response = MakeDELETErequest("api/skype-queues/queue/" + userId);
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
            var response = MakeGETrequest("api/skype-queues/queue/" + userId);
            var queueData = Parser.Parse<SkypeQueueModel>(response);
            return queueData;
        }

        /// <summary>
        /// Updates use POST to the queue's own path, keyed by model.ResponseQueueId, and the reply is a status,
        /// not the updated queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateResponseQueue(SkypeQueueModel model)
        {
            // If model.ResponseQueueId is zero the request goes to "queue/0".
            var response = MakePOSTrequest("api/skype-queues/queue/" + model.ResponseQueueId, Parser.GetJsonString(model));
            return Parser.Parse<StatusModel>(response);
        }

    
        /// <summary>
        /// Reads only the general settings of a queue, parsed into the same model as the full
        /// detail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeQueueModel GetResponseQueueProperties(int queueId)
        {
            var response = MakeGETrequest("api/skype-queues/queue/" + queueId + "/general-settings");
            var queueData = Parser.Parse<SkypeQueueModel>(response);
            return queueData;
        }
    }
}
