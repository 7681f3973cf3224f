/*
 * Answers reads of the audit log over HTTP. Each action hands its input to the audit-log
 * transaction and answers 200 with whatever that returns, so all filtering and lookup happen in
 * the transaction.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("audit-logs")]
    [ValidateRights]
    public class AuditLogsController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IAuditLogTransaction _auditTransaction;

        public AuditLogsController(IAuditLogTransaction auditTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _auditTransaction = auditTransaction;
            _userPermTransaction = userPermTransaction;
        }
 
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllAuditLogs([FromUri] AuditLogSearchDto searchDto)
        {
            // The search binds from the query string and is passed on as bound, with no owner or
            // caller applied here.
            var result = _auditTransaction.GetAllAuditLogs(searchDto);
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// The route takes only ids of 1 or more, so a request for 0 or a negative id matches no
        /// route here.
        /// </summary>
        [Route("{auditLogId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAuditLogDetail(int auditLogId)
        {
            var result = _auditTransaction.GetAuditLogDetail(auditLogId);
            return Request.CreateResponse(HttpStatusCode.OK, result);

        }
    }
}
