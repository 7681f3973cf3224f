#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.QueuedOperation;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Wrapper for the background job queue API. Start, cancel and delete each change state through
    /// a GET with the id in the query string, so every call to those URLs acts on the job.
    /// </summary>
    public class QueuedOperationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The whole job model is posted, so fields left unset on the model are sent to the API as
        /// well.
        /// </summary>
        public StatusModel UpdateQueuedOperation(QueuedOperationModel queuedOperationDetail)
        {
            var _url = BaseUri + "api/QueuedOperation/UpdateQueuedOperation";
            return Post<QueuedOperationModel, StatusModel>(_url, queuedOperationDetail);
        }

        /// <summary>
        /// The int id is appended directly to the URL. It cannot break the query string, since an
        /// int never holds reserved characters.
        /// </summary>
        public StatusModel StartQueuedOperation(int queuedOperationId)
        {
            var _url = BaseUri + "api/QueuedOperation/StartQueuedOperation?queuedOperationId=" + queuedOperationId;
            return Get< StatusModel>(_url);
        }

        public StatusModel CancelQueuedOperation(int queuedOperationId)
        {
            var _url = BaseUri + "api/QueuedOperation/CancelQueuedOperation?queuedOperationId=" + queuedOperationId;
            return Get<StatusModel>(_url);
        }

        public StatusModel DeleteQueuedOperation(int queuedOperationId)
        {
            var _url = BaseUri + "api/QueuedOperation/DeleteQueuedOperation?queuedOperationId=" + queuedOperationId;
            return Get<StatusModel>(_url);
        }

        public QueuedOperationModel GetQueuedOperationDetail(int queuedOperationId)
        {
            var _url = BaseUri + "api/QueuedOperation/GetQueuedOperationDetail?queuedOperationId=" + queuedOperationId;
            return Get<QueuedOperationModel>(_url);
        }

        /// <summary>
        /// Paging and filter criteria travel in the posted search model, not in the URL.
        /// </summary>
        public QueuedOperationsModel GetAllQueuedOperations(QueuedOperationSearchModel queuedOperationDetail)
        {
            var _url = BaseUri + "api/QueuedOperation/GetAllQueuedOperations";
            return Post<QueuedOperationSearchModel, QueuedOperationsModel>(_url, queuedOperationDetail);
        }
    }
}

#pragma warning restore 1591
