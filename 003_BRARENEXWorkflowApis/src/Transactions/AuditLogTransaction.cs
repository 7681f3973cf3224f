using System;
using System.Linq;

using System.Data.SqlClient;
using BRARENEX.DAL;
using BRARENEX.DAL.UnitOfWork;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Data;
using BRARENEX.Common.Constants;



namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Audit log data access: each call opens its own unit-of-work scope at snapshot isolation and
    /// runs one stored procedure.
    /// </summary>
    public class AuditLogTransaction : TransactionBase, IAuditLogTransaction
    {
        /// <summary>
        /// Returns a status object rather than throwing when the procedure reports a non-zero
        /// result.
        /// </summary>
        public StatusDto AddAuditLog(AuditLogDto audit)
        {
            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {

                // Parameter order must match the positional placeholders in the EXEC text below;
                // the procedure binds by position in that list.
                SqlParameter[] para = new SqlParameter[12];
                para[0] = new SqlParameter("@Action", audit.Action);
                para[1] = new SqlParameter("@Controller", audit.Controller);
                para[2] = new SqlParameter("@Browser", audit.Browser);
                para[3] = new SqlParameter("@IPAddress", audit.IPAddress);
                para[4] = new SqlParameter("@Method", audit.Method);
                para[5] = new SqlParameter("@NetworkAddress", audit.NetworkAddress);
                para[6] = new SqlParameter("@Operator", audit.Operator);
                para[7] = new SqlParameter("@Platform", audit.Platform);
                para[8] = new SqlParameter("@AddedBy", audit.AddedBy);
                para[9] = new SqlParameter("@VisitorId", audit.VisitorId);
                para[10] = new SqlParameter("@RequestMapping", audit.RequestMapping);
                para[11] = new SqlParameter("@ResponseCode", audit.ResponseCode);
                var result = uowScope.Execute("HC_SP_AddAuditLog @Action, @Controller, @Browser, @IPAddress, @Method, @NetworkAddress, @Operator, @Platform, @AddedBy, @VisitorId, @RequestMapping, @ResponseCode", para);
                // Only a result of exactly 0 counts as success; any other value, including a row
                // count, yields FAILED.
                if (result == 0)
                {
                    return new StatusDto() { Status = "SUCCESS", Description = "Audit log added successfully" };
                }
                else
                {

                    return new StatusDto() { Status = "FAILED", Description = "Error occurs while adding audit log." };
                }


            }
        }
        /// <summary>
        /// Returns one page of audit rows matching the filters, together with the total match
        /// count.
        /// </summary>
        public AuditsDto GetAllAuditLogs(AuditLogSearchDto audit)
        {
            SqlParameter[] para = new SqlParameter[10];
            para[0] = new SqlParameter("@UserType", audit.UserType);
            para[1] = new SqlParameter("@UserId", audit.UserId);
            para[2] = new SqlParameter("@Controller", audit.Controller);
            para[3] = new SqlParameter("@Action", audit.Action);
            para[4] = new SqlParameter("@FromDate", audit.FromDate);
            para[5] = new SqlParameter("@ToDate", audit.ToDate);
            para[6] = new SqlParameter("@Hour", audit.Hour);
            para[7] = new SqlParameter("@PageIndex", audit.PageIndex);
            para[8] = new SqlParameter("@PageSize", audit.PageSize);
            // TotalCount is sent as the caller's current value; the result below reads the same
            // value back from the search object.
            para[9] = new SqlParameter("@TotalCount", audit.TotalCount);

            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var logs = uowScope.Query<AuditLogDto>("HC_SP_GetAuditLogs @UserType, @UserId,@Controller,@Action,@FromDate,@ToDate,@Hour,@PageIndex,@PageSize,@TotalCount", para);
                // TotalCount.Value throws if the search object's TotalCount is null, so callers
                // must supply a value.
                return new AuditsDto() { auditLogs = logs, TotalCount = audit.TotalCount.Value };
            }
        }
        /// <summary>
        /// Returns null when no audit row has the given id, because FirstOrDefault yields the
        /// default for an empty result.
        /// </summary>
        public AuditLogDto GetAuditLogDetail(int auditLogId)
        {
            SqlParameter[] para = new SqlParameter[1];
            para[0] = new SqlParameter("@AuditLogID", auditLogId);

            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var log = uowScope.Query<AuditLogDto>("HC_SP_GetAuditLogById @AuditLogID", para).FirstOrDefault();
                return log;
            }
        }

    }
}
