/*
 * Persists and queries Exchange mailbox report rows through stored procedures, using
 * CommonFunctions to build parameters and run each procedure named in AppConstants. AddOrUpdate
 * sends a message's addresses, times, IP fields, host name, status and customer. It returns the
 * id, or IntegerConstant.DefaultValue when the helper reports an error. Delete, Get and List
 * follow the same pattern: build parameters, call the helper, and on failure log the exception and
 * rethrow it as DALException carrying an id or a count. List supports paging, sorting and an
 * optional customer filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class ExchangeMailboxReportRepository : RepositoryBase, IRepository<ExchangeMailboxReport>
    {
        public ExchangeMailboxReportRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Writes one report row, and the leading output parameter returns its id. Every field of
        /// messageUser is sent with the DbType written beside it, so each value has to be
        /// acceptable as that type when the procedure runs.
        /// </summary>
        public int AddOrUpdate(ExchangeMailboxReport messageUser)
        {
            var id = IntegerConstant.DefaultValue;
            const string storeProc = AppConstants.ExchangeMailboxReportAddOrUpdate;
            // Starts as failure and is replaced by the helper's out argument.
            var isErrorOccured = true;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                   CommonFunctions
                        .MakeOutParameter(AppConstants.ParamExchangeMailboxReportId, DbType.Int32)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamFromAddress, DbType.Int32, messageUser.FromAddress)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamSubject, DbType.String, messageUser.Subject)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamDeliveryTime, DbType.Int32, messageUser.DeliveryTime)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamMessageId, DbType.String, messageUser.MessageId)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamEventTime, DbType.DateTime, messageUser.EventTime)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamRecipientAddress, DbType.Int32, messageUser.RecipientAddress)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamServerIp, DbType.Int32, messageUser.ServerIp)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamLocalIp, DbType.String, messageUser.LocalIp)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamRemoteIp, DbType.String, messageUser.RemoteIp)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamReceiveTime, DbType.DateTime, messageUser.ReceiveTime)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamSendTime, DbType.DateTime, messageUser.SendTime)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamServerHostName, DbType.String, messageUser.ServerHostName)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamStatus, DbType.String, messageUser.Status)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamCustomerID, DbType.Int32, messageUser.CustomerID)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamCreatedBy, DbType.Int32, messageUser.CreatedBy)
                   , CommonFunctions
                        .MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, messageUser.ModifiedBy)
             };


                //call function for insert or update and execute stored procedure
                CommonFunctions.AddOrUpdate(storeProc, paramList, out id, out isErrorOccured);
                // An error flag yields IntegerConstant.DefaultValue instead of the returned id;
                // only a DbException turns into an exception.
                return isErrorOccured ? IntegerConstant.DefaultValue : id;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // id carries IntegerConstant.DefaultValue unless the helper set it before
                // throwing.
                throw new DALException(ex, id);
            }
        }

        /// <summary>
        /// Removes a report by id. deletedBy goes out under the modified-by parameter name, and
        /// only a DbException is caught and wrapped with the id.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            const string storeProc = AppConstants.EXCHANGEMAILBOXREPORTDELETE;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamExchangeMailboxReportId, DbType.Int32, id),
                    CommonFunctions.MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, deletedBy)
                };
                CommonFunctions.DeleteEntry(storeProc, paramList.ToArray());
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                throw new DALException(ex, id);
            }
        }

        public ExchangeMailboxReport Get(int id)
        {
            const string store = AppConstants.GET_EXCHANGEMAILBOXREPORT_DETAILSBYID;
            ExchangeMailboxReport messageUser = null;

            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamExchangeMailboxReportId, DbType.Int32, id)
                };
                // messageUser is set through the out argument. Both exits return it, so a
                // non-success status still hands back whatever the helper assigned, possibly null.
                var dbResult = CommonFunctions.GetDataFromStoredProc(store, paramList.ToArray(), out messageUser);

                if (dbResult != AppConstants.SuccessResult) return messageUser;
            }
            catch (Exception ex)
            {
                // Every exception type is caught here, logged, and wrapped with the requested id.
                CommonFunctions.LogError(ex);
                throw new DALException(ex, id);
            }
            return messageUser;
        }

        /// <summary>
        /// Returns a page of reports. Only CustomerID, SortExpression, PageIndex and PageSize are
        /// read from the criteria; the other report fields play no part in the search.
        /// </summary>
        public EntityCollection<ExchangeMailboxReport> List(ExchangeMailboxReport creteria)
        {
            var store = AppConstants.GET_EXCHANGEMAILBOXREPORTS;
            IList<ExchangeMailboxReport> exchangeMailboxReports;
            var entityCollection = new EntityCollection<ExchangeMailboxReport>();
            var recordCount = 0;
            try
            {
                var paramList = new List<DALProcedureParameter>
                    {
                      CommonFunctions.MakeInParameter(AppConstants.ParamSortOrder, DbType.String, creteria.SortExpression),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageIndex, DbType.Int32, creteria.PageIndex),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageSize, DbType.Int32, creteria.PageSize)
                    };
                // The customer filter is added only when CustomerID exceeds
                // IntegerConstant.DefaultValue; for any other value the parameter is left out
                // entirely.
                if (creteria.CustomerID > IntegerConstant.DefaultValue)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamCustomerID, DbType.Int32,
                        creteria.CustomerID));

                // A non-null SortExpression is also sent under the sort-expression name, in
                // addition to the sort-order parameter that always carries it.
                if (creteria.SortExpression != null)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamSortExpression, DbType.String, creteria.SortExpression));

                var dbResult = CommonFunctions.GetDataFromStoreProcUsingRef(out recordCount, out exchangeMailboxReports,
                    store, paramList.ToArray());
                // TotalRecords is set even when the result is not success, but List is then null, so
                // callers must check List before iterating.
                entityCollection = new EntityCollection<ExchangeMailboxReport>
                {
                    TotalRecords = recordCount,
                    List = dbResult == AppConstants.SuccessResult ? exchangeMailboxReports : null
                };
                return entityCollection;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // The value attached to the exception is recordCount, which is 0 unless the helper
                // assigned it before failing.
                throw new DALException(ex, recordCount);
            }
        }
    }
}
