/*
 * Writes and reads audit-log rows through database procedures called with Npgsql parameters. Each
 * method opens its own snapshot-isolation unit-of-work scope and passes positional parameters
 * whose order must match the call text. AddAuditLog maps one request record into twelve
 * parameters. GetAllAuditLogs runs a paged, filtered search and reads the total count back from an
 * in-out parameter. GetAuditLogDetail fetches one row by id.
 */
using System;
using System.Linq;

using Npgsql;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Data;
using BRARENEX.Common.Constants;



namespace BRARENEX.Workflow.Apis.Transactions
{
    public class AuditLogTransaction : TransactionBase, IAuditLogTransaction
    {
        public StatusDto AddAuditLog(AuditLogDto audit)
        {
            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {

                // Browser, NetworkAddress, Platform and VisitorId are always sent as database
                // null. Operator and ResponseCode become null only when the DTO value is null.
                NpgsqlParameter[] para = new NpgsqlParameter[12];
                para[0] = new NpgsqlParameter("@Action", audit.ActionName);
                para[1] = new NpgsqlParameter("@Controller", audit.SourceObjectType);
                para[2] = new NpgsqlParameter("@Browser", DBNull.Value);
                para[3] = new NpgsqlParameter("@IPAddress", audit.IPAddress);
                para[4] = new NpgsqlParameter("@Method", audit.HttpMethod);
                para[5] = new NpgsqlParameter("@NetworkAddress", DBNull.Value);
                para[6] = new NpgsqlParameter("@Operator", (object)audit.UserName ?? DBNull.Value);
                para[7] = new NpgsqlParameter("@Platform", DBNull.Value);
                para[8] = new NpgsqlParameter("@AddedBy", audit.UserId);
                para[9] = new NpgsqlParameter("@VisitorId", DBNull.Value);
                para[10] = new NpgsqlParameter("@RequestMapping", audit.RequestUri);
                para[11] = new NpgsqlParameter("@ResponseCode", (object)audit.HttpResponseCode ?? DBNull.Value);
                var result = uowScope.Execute("HC_SP_AddAuditLog @Action, @Controller, @Browser, @IPAddress, @Method, @NetworkAddress, @Operator, @Platform, @AddedBy, @VisitorId, @RequestMapping, @ResponseCode", para);
                // A result of zero is mapped to success and any other value to FAILED. The failure
                // status leaves IsSuccess unset.
                if (result == 0)
                {
                    return new StatusDto() { IsSuccess = true, StatusCode = "SUCCESS", Message = "Audit log added successfully" };
                }
                else
                {

                    return new StatusDto() { StatusCode = "FAILED", Message = "Error occurs while adding audit log." };
                }


            }
        }
        public AuditsDto GetAllAuditLogs(AuditLogSearchDto audit)
        {
            NpgsqlParameter[] para = new NpgsqlParameter[10];
            para[0] = new NpgsqlParameter("@UserType", (object)audit.Flag ?? DBNull.Value);
            para[1] = new NpgsqlParameter("@UserId", audit.UserId);
            para[2] = new NpgsqlParameter("@Controller", DBNull.Value);
            para[3] = new NpgsqlParameter("@Action", (object)audit.ActionName ?? DBNull.Value);
            // A default DateAdded turns off the date filter by sending null for both bounds.
            // Otherwise the range runs from that day's midnight to the next midnight, so 15:30 on
            // a day becomes that day's 00:00 up to the following day's 00:00.
            para[4] = new NpgsqlParameter("@FromDate", audit.DateAdded == default(DateTime) ? (object)DBNull.Value : audit.DateAdded.Date);
            para[5] = new NpgsqlParameter("@ToDate", audit.DateAdded == default(DateTime) ? (object)DBNull.Value : audit.DateAdded.Date.AddDays(1));
            para[6] = new NpgsqlParameter("@Hour", DBNull.Value);
            para[7] = new NpgsqlParameter("@PageIndex", audit.CurrentPage);
            para[8] = new NpgsqlParameter("@PageSize", audit.PageSize);
            // TotalCount comes back as the procedure's output (the count of all matching rows).
            para[9] = new NpgsqlParameter("@TotalCount", (object)0) { Direction = ParameterDirection.InputOutput };

            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                var logs = uowScope.Query<AuditLogDto>("HC_SP_GetAuditLogs @UserType, @UserId,@Controller,@Action,@FromDate,@ToDate,@Hour,@PageIndex,@PageSize,@TotalCount", para);
                // AuditList is assigned before TotalRecords in the initializer, so ToList has read
                // every row before para[9].Value is converted.
                return new AuditsDto() { AuditList = logs.ToList(), TotalRecords = Convert.ToInt32(para[9].Value) };
            }
        }
        public AuditLogDto GetAuditLogDetail(int auditLogId)
        {
            NpgsqlParameter[] para = new NpgsqlParameter[1];
            para[0] = new NpgsqlParameter("@AuditLogID", auditLogId);

            using (var uowScope = UOWManager.GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel.Snapshot))
            {
                // FirstOrDefault yields the type's default (null for a class) when the id matches
                // no row, and that value is returned unchanged.
                var log = uowScope.Query<AuditLogDto>("HC_SP_GetAuditLogById @AuditLogID", para).FirstOrDefault();
                return log;
            }
        }

    }
}
