/*
 * One page of queued operations plus the total record count.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.QueuedOperation
{
    public class QueuedOperationsModel : PaginationModel
    {
        public QueuedOperationsModel()
        {
            // Starting with an empty list lets callers add or enumerate without null checks.
            QueuedOperations = new List<QueuedOperationModel>();
        }

        public IList<QueuedOperationModel> QueuedOperations { get; set; }
        public int TotalRecords { get; set; }
    }
}
