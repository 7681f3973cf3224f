/*
 * Carries one queued operation's source, name, status and error text for a detail view. Its two
 * caption properties are resolved through a private caption delegate.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.QueuedOperation
{
    public class QueuedOperationDetailModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }
        public string SourceName { get; set; }
        public string OperationName { get; set; }
        public string OperationStatus { get; set; }
        /// <summary>
        /// Null while Caption is unset; otherwise passes the "Information" group and this key to
        /// the delegate.
        /// </summary>
        public string TaskName { get { return Caption == null ? null : Caption("Information", "QueuedOperation_TaskName"); } }
        public string Status { get { return Caption == null ? null : Caption("Information", "QueuedOperation_Status"); } }
        public string ErrorDetail { get; set; }
    }
}
