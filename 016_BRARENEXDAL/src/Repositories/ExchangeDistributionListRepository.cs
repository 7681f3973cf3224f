/*
 * Stores and retrieves Exchange distribution list records through stored procedures called via
 * CommonFunctions. Each method builds its DALProcedureParameter list from the entity and runs the
 * procedure named in AppConstants. It then returns an id, an entity or a page of entities, or logs
 * the failure and rethrows it as DALException. In List the customer filter is read from a flat
 * CustomerID and added only when that value passes a threshold, instead of coming from a nested
 * Customer object.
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
    public class ExchangeDistributionListRepository : RepositoryBase, IRepository<ExchangeDistributionList>
    {
        public ExchangeDistributionListRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Inserts or updates a distribution list and returns its id, or
        /// IntegerConstant.DefaultValue when the helper flags an error. CreatedBy and ModifiedBy
        /// are sent with DbType.String, while IsActive and CustomerID go as Int32.
        /// </summary>
        public int AddOrUpdate(ExchangeDistributionList obj)
        {
            var id = IntegerConstant.DefaultValue;
            const string storeProc = AppConstants.ExchangeDistributionListAddOrUpdate;
            // Failure is assumed until the helper's out argument says otherwise.
            var isErrorOccured = true;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions
                        .MakeOutParameter(AppConstants.ParamExchangeDistributionListId, DbType.Int32),
                        CommonFunctions.MakeInParameter(AppConstants.ParamDisplayName,DbType.String,obj.DisplayName),
                    CommonFunctions.MakeInParameter(AppConstants.ParamEmailID,DbType.String,obj.EmailID),
                    CommonFunctions.MakeInParameter(AppConstants.ParamFqdn,DbType.String,obj.Fqdn),
                    CommonFunctions.MakeInParameter(AppConstants.ParamIsActive,DbType.Int32,obj.IsActive),
                    CommonFunctions.MakeInParameter(AppConstants.ParamCustomerId,DbType.Int32,obj.CustomerID),
                    CommonFunctions.MakeInParameter(AppConstants.ParamCreatedBy,DbType.String,obj.CreatedBy),
                 CommonFunctions.MakeInParameter(AppConstants.ParamModifiedBy,DbType.String,obj.ModifiedBy),

                };


                //call function for insert or update and execute stored procedure

                CommonFunctions.AddOrUpdate(storeProc, paramList, out id, out isErrorOccured);
                return isErrorOccured ? IntegerConstant.DefaultValue : id;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // id is IntegerConstant.DefaultValue unless the helper had written to it before
                // the DbException.
                throw new DALException(ex, id);
            }
        }

        /// <summary>
        /// Sends the list id, and deletedBy as the modified-by parameter, to the delete procedure.
        /// Only a DbException is caught and wrapped with the id.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            const string storeProc = AppConstants.ExchangeDistributionListDelete;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamExchangeDistributionListId, DbType.Int32, id),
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

        public ExchangeDistributionList Get(int id)
        {
            const string store = AppConstants.GET_EXCHANGEDISTRIBUTIONLIST_DETAILSBYID;
            ExchangeDistributionList exchangeMailbox = null;

            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamExchangeDistributionListId, DbType.Int32, id)
                };
                // The entity arrives through the out argument, and the same variable is returned
                // whether or not the status equals AppConstants.SuccessResult.
                var dbResult = CommonFunctions.GetDataFromStoredProc(store, paramList.ToArray(), out exchangeMailbox);

                if (dbResult != AppConstants.SuccessResult) return exchangeMailbox;
            }
            catch (Exception ex)
            {
                // Any exception type is caught, so mapping failures are also logged and wrapped
                // with the requested id.
                CommonFunctions.LogError(ex);
                throw new DALException(ex, id);
            }
            return exchangeMailbox;
        }

        /// <summary>
        /// Returns one page of distribution lists. The criteria's ExchangeDistributionListId is
        /// always sent, together with the sort and paging values.
        /// </summary>
        public EntityCollection<ExchangeDistributionList> List(ExchangeDistributionList creteria)
        {
            var store = AppConstants.GET_EXCHANGEDISTRIBUTIONLISTS;
            IList<ExchangeDistributionList> exchangeMailboxReports;
            var entityCollection = new EntityCollection<ExchangeDistributionList>();
            var recordCount = 0;
            try
            {
                var paramList = new List<DALProcedureParameter>
                    {
                    CommonFunctions.MakeInParameter(AppConstants.ParamExchangeDistributionListId, DbType.Int32, creteria.ExchangeDistributionListId),
                        CommonFunctions.MakeInParameter(AppConstants.ParamSortOrder, DbType.String, creteria.SortExpression),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageIndex, DbType.Int32, creteria.PageIndex),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageSize, DbType.Int32, creteria.PageSize)
                    };
                // The customer filter is appended only when CustomerID is greater than
                // IntegerConstant.DefaultValue. Otherwise the procedure gets no customer parameter
                // at all, rather than a null one.
                if (creteria.CustomerID > IntegerConstant.DefaultValue)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamCustomerID, DbType.Int32,
                        creteria.CustomerID));

                // A non-null SortExpression is sent a second time, under the sort-expression name;
                // the sort-order parameter above already carries it.
                if (creteria.SortExpression != null)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamSortExpression, DbType.String, creteria.SortExpression));

                var dbResult = CommonFunctions.GetDataFromStoreProcUsingRef(out recordCount, out exchangeMailboxReports,
                    store, paramList.ToArray());
                // TotalRecords takes recordCount in every case, but List is null unless dbResult
                // equals AppConstants.SuccessResult.
                entityCollection = new EntityCollection<ExchangeDistributionList>
                {
                    TotalRecords = recordCount,
                    List = dbResult == AppConstants.SuccessResult ? exchangeMailboxReports : null
                };
                return entityCollection;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                throw new DALException(ex, recordCount);
            }

        }
    }
}
