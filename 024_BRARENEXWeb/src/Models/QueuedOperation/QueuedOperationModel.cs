/*
 * Holds one queued operation record: its ids, who queued it, its source, its confirmation state,
 * its request and completion times, and its error text. Its caption properties are resolved
 * through a private delegate.
 */
using System;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.QueuedOperation
{
    public class QueuedOperationModel : TemplateModel
    {
        public int QueuedOperationId { get; set; }
        public int QueuedBy { get; set; }
        public int SourceId { get; set; }
        public string OperationName { get; set; }
        public string OperationStatus { get; set; }
        public string ConfirmationHash { get; set; }
        public bool IsConfirmed { get; set; }

        private CaptionDelegate Caption { get; set; }
        /// <summary>
        /// Null while Caption is unset; otherwise looks up this key under "Information".
        /// </summary>
        public string TaskName { get { return Caption == null ? null : Caption("Information", "QueuedOperation_TaskName"); } }
        public string Status { get { return Caption == null ? null : Caption("Information", "QueuedOperation_Status"); } }
        public DateTime DateRequested { get; set; }
        /// <summary>
        /// Non-nullable, so an unassigned completion time reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateCompleted { get; set; }
        public string ErrorDetail { get; set; }

        public string SourceName { get; set; }
    }
}
