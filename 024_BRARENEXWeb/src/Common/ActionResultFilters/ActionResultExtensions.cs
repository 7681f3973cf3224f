using System.Linq;
using System.Text;
using System.Web.Mvc;
using BRARENEX.Web.Common.ActionResultFilters.Results;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Logging;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ActionResultFilters
{
    /// <summary>
    /// The answers panel actions give from what a service client returned.
    /// </summary>
    public static class ActionResultExtensions
    {
        public static TransientJsonResult ToJsonResult(this object data, JsonResultType resultType = JsonResultType.Default)
        {
            return new TransientJsonResult(data, resultType);
        }

        /// <summary>
        /// The answer to a request whose input the form could not read: not done, with the errors
        /// of the fields refused.
        /// </summary>
        public static TransientJsonResult InvalidModelDefaultJsonResult(this Controller controller)
        {
            var errors = controller.ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage);
            return new TransientJsonResult(null, JsonResultType.Default, false)
                .WithTransientMessage(string.Join(" ", errors), TransientMessageType.Error);
        }

        /// <summary>
        /// The answer to an add, change or delete: the message of the given kind when the back end
        /// made it, else its error.
        /// </summary>
        public static TransientJsonResult GetDefaultCrudActionResult(this StatusModel status, TransientMessageType successType)
        {
            var done = status != null && status.IsSuccess;
            return new TransientJsonResult(status, JsonResultType.Default, done)
                .WithTransientMessage(done ? "The changes were saved." : status?.ErrorDesc ?? status?.ErrorCode, done ? successType : TransientMessageType.Error);
        }

        /// <summary>
        /// A log file's content as a text file to download, under the file's name.
        /// </summary>
        public static FileContentResult ToFileContentResult(this LogFileModel logFile)
        {
            return new TextFileContentResult(Encoding.UTF8.GetBytes(logFile?.LogFileContent ?? string.Empty))
            {
                FileDownloadName = logFile?.LogFileName
            };
        }
    }
}
