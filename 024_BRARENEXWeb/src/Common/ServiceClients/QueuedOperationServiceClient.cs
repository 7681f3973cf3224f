#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.QueuedOperation;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Wrapper for the background job queue API (the back end's queued-operations routes): start,
    /// cancel and confirm are PUTs, delete a DELETE, each on the operation's own route.
    /// </summary>
    public class QueuedOperationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The whole job model is posted, so fields left unset on the model are sent to the API as
        /// well.
        /// </summary>
        public StatusModel UpdateQueuedOperation(QueuedOperationModel queuedOperationDetail)
        {
            var _url = new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, "queued-operations/{hashId}/confirm").AddParameter("hashId", queuedOperationDetail.ConfirmationHash);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, _url, queuedOperationDetail);
        }

        /// <summary>
        /// The int id is appended directly to the URL. It cannot break the query string, since an
        /// int never holds reserved characters.
        /// </summary>
        public StatusModel StartQueuedOperation(int queuedOperationId)
        {
            return Changed("queued-operations/" + queuedOperationId + "/start");
        }

        public StatusModel CancelQueuedOperation(int queuedOperationId)
        {
            return Changed("queued-operations/" + queuedOperationId + "/cancel");
        }

        public StatusModel DeleteQueuedOperation(int queuedOperationId)
        {
            var _url = BaseUri + "queued-operations/" + queuedOperationId;
            return Parse<StatusModel>(MakeDELETErequest(_url));
        }

        public QueuedOperationModel GetQueuedOperationDetail(int queuedOperationId)
        {
            var _url = BaseUri + "queued-operations/" + queuedOperationId;
            return Get<QueuedOperationModel>(_url);
        }

        /// <summary>
        /// Paging and filter criteria travel in the posted search model, not in the URL.
        /// </summary>
        public QueuedOperationsModel GetAllQueuedOperations(QueuedOperationSearchModel queuedOperationDetail)
        {
            var _url = BaseUri + "queued-operations?CurrentPage=" + queuedOperationDetail.CurrentPage + "&PageSize=" + queuedOperationDetail.PageSize
                + "&QueuedBy=" + queuedOperationDetail.QueuedBy;
            return Get<QueuedOperationsModel>(_url);
        }

        /// <summary>
        /// A start or a cancel (the route's PUT) succeeded when the back end answers the operation it changed; a
        /// refusal keeps the back end's reason.
        /// </summary>
        private StatusModel Changed(string route)
        {
            var changed = SendStatus<QueuedOperationModel>(System.Net.Http.HttpMethod.Put, new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BaseUri, route));
            changed.IsSuccess = changed.IsSuccess && changed.QueuedOperationId > 0;
            return changed;
        }

        private static T Parse<T>(string answer)
        {
            return string.IsNullOrWhiteSpace(answer) ? default(T) : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(answer);
        }
    }
}

#pragma warning restore 1591
