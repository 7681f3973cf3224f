/*
 * Exposes error logs over HTTP. Callers can read one log by id, list logs through optional search
 * filters, or delete every log at once. Each action hands its work to the error-log transaction
 * and wraps the result in a 200 response through ReturnStatus.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Environment;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("error-logs")]
    [ValidateRights]
    public class ErrorLogsController : BaseController
    {
        private readonly IErrorLogTransaction _errorLogTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        public ErrorLogsController(IErrorLogTransaction errorLogTransaction, IUserPermissionsTransaction userPermTransaction)

        {
            _errorLogTransaction = errorLogTransaction;
            _userPermTransaction = userPermTransaction;
        }

        /// <summary>
        /// The route constraint rejects ids below 1 before the action runs, so the transaction only
        /// receives positive ids.
        /// </summary>
        [Route("{errorLogId:int:min(1)}")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetErrorLogDetail(int errorLogId)
        {
          
                var errorLog = _errorLogTransaction.GetErrorLogDetail(errorLogId);
                return ReturnStatus(HttpStatusCode.OK, errorLog);
          
        }


        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllErrorLogs([FromUri] ErrorLogSearchDto input)
        {
          
                // When input is null, an empty search object is passed in its place, so the
                // transaction always gets a non-null filter.
                var errorLog = _errorLogTransaction.GetAllErrorLogs(input ?? new ErrorLogSearchDto());
                return ReturnStatus(HttpStatusCode.OK, errorLog);
           
        }

        [Route]
        [HttpDelete]
        [Audit("ErrorLogs", "DeleteExceptionLog", "", "")]
        public HttpResponseMessage DeleteExceptionLog()
        {

            // The bulk delete is tied to the calling user's id, and the reply is a bare 200 with
            // no body.
            _errorLogTransaction.DeleteAll(ApiUserId);
            return ReturnStatus(HttpStatusCode.OK);

        }




    }
}
