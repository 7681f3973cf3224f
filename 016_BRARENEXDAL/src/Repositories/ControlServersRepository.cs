/*
 * Reads and writes control-server records through stored procedures named in AppConstants, with
 * CommonFunctions building the parameters and executing each call. AddOrUpdate and Delete send an
 * entity's fields; Get and List read back one record, or a page of records plus a total count.
 * AddOrUpdate reports a helper-flagged error as IntegerConstant.DefaultValue rather than an
 * exception, so callers must handle both paths. Caught exceptions are logged and rethrown as
 * DALException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class ControlServersRepository : RepositoryBase, IRepository<ControlServers>
    {
        public ControlServersRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Creates or updates a control server and returns the id the procedure writes into the
        /// leading output parameter. server.Customer must be non-null, because its CustomerID is
        /// read for the customer parameter.
        /// </summary>
        public int AddOrUpdate(ControlServers server)
        {
            var id = IntegerConstant.DefaultValue;
            const string storeProc = AppConstants.CONTROLSERVERS_ADDORUPDATE;
            // Defaults to the failure state; the helper's out argument replaces it.
            var isErrorOccured = true;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions
                        .MakeOutParameter(AppConstants.ParamControlserverId, DbType.Int32)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamName, DbType.String, server.Name)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamDescription, DbType.String, server.Description)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamType, DbType.String, server.Type)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCustomerId, DbType.Int32, server.Customer.CustomerID)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCreatedBy, DbType.Int32, server.CreatedBy)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, server.ModifiedBy)

                };


                //call function for insert or update and execute stored procedure

                CommonFunctions.AddOrUpdate(storeProc, paramList, out id, out isErrorOccured);
                // When the helper reports an error, the caller receives
                // IntegerConstant.DefaultValue in place of the id, and no exception is raised.
                return isErrorOccured ? IntegerConstant.DefaultValue : id;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // id is IntegerConstant.DefaultValue here unless the helper set it before the
                // DbException.
                throw new DALException(ex, id);
            }
        }

        /// <summary>
        /// Passes the control-server id, and deletedBy under the modified-by parameter. Failures
        /// surface only as a DbException, which is logged and wrapped with the requested id.
        /// </summary>
        public void Delete(int controlserverId, int deletedBy)
        {
            const string storeProc = AppConstants.CONTROLSERVERS_DELETE;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamControlserverId, DbType.Int32, controlserverId),
                    CommonFunctions.MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, deletedBy)
                };
                CommonFunctions.DeleteEntry(storeProc, paramList.ToArray());
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                throw new DALException(ex, controlserverId);
            }
        }

        public ControlServers Get(int controlserverId)
        {
            const string store = AppConstants.GET_CONTROL_SERVERS_DETAILSBYID;
            ControlServers controlserver = null;

            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamControlserverId, DbType.Int32, controlserverId)
                };
                // controlserver is filled through the out argument. The status check and the final
                // return hand back the same variable, so the result depends only on what the
                // helper assigned.
                var dbResult = CommonFunctions.GetDataFromStoredProc(store, paramList.ToArray(), out controlserver);

                if (dbResult != AppConstants.SuccessResult) return controlserver;
            }
            catch (Exception ex)
            {
                // Any exception, not only a DbException, is logged and rethrown as DALException
                // carrying controlserverId.
                CommonFunctions.LogError(ex);
                throw new DALException(ex, controlserverId);
            }
            return controlserver;
        }

        /// <summary>
        /// Builds the search from creteria.Name, creteria.Type and the optional Customer, adds
        /// paging and sorting values, and returns a page with its total count.
        /// </summary>
        public EntityCollection<ControlServers> List(ControlServers creteria)
        {
            var store = AppConstants.GET_CONTROL_SERVERS_LIST;
            IList<ControlServers> controlservers;
            var entityCollection = new EntityCollection<ControlServers>();
            var recordCount = 0;
            try
            {

                string customerId = null;
                int customerType = 0;

                // When Customer is present, CustomerID is converted to its string form (123
                // becomes "123") and sent as the Int32 customer parameter. When it is absent,
                // customerId stays null and customerType stays 0, and the procedure receives those
                // values.
                if (creteria.Customer != null) customerId = Convert.ToString(creteria.Customer.CustomerID);
                if (creteria.Customer != null) customerType = creteria.Customer.CustomerType;

                var paramList = new List<DALProcedureParameter>
                    {
                        CommonFunctions.MakeInParameter(AppConstants.ParamName, DbType.String, creteria.Name),
                        CommonFunctions.MakeInParameter(AppConstants.ParamType, DbType.String, creteria.Type),
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerId, DbType.Int32, customerId!=string.Empty?customerId:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerType, DbType.Int32, customerType!=null?(int?)customerType:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamSortOrder, DbType.String, creteria.SortExpression),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageIndex, DbType.Int32, creteria.PageIndex),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageSize, DbType.Int32, creteria.PageSize)
                    };

                // The sort-expression parameter is added only for a non-null SortExpression; the
                // same value has already gone out as the sort order.
                if (creteria.SortExpression != null)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamSortExpression, DbType.String, creteria.SortExpression));

                var dbResult = CommonFunctions.GetDataFromStoreProcUsingRef(out recordCount, out controlservers, store, paramList.ToArray());
                // On a non-success result List is null, though TotalRecords is still set from the
                // helper.
                entityCollection = new EntityCollection<ControlServers>
                {
                    TotalRecords = recordCount,
                    List = dbResult == AppConstants.SuccessResult ? controlservers : null
                };
                return entityCollection;

            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // recordCount is attached to the exception; it is 0 unless the helper set it
                // before the failure.
                throw new DALException(ex, recordCount);
            }
        }
    }
}
