/*
 * Maps links between control servers and configured operations to and from stored procedures. Each
 * public method builds a list of DALProcedureParameter objects from the entity or the criteria. It
 * hands that list, with a procedure name from AppConstants, to a CommonFunctions helper and turns
 * the outcome into a return value. A helper-reported error makes AddOrUpdate return
 * IntegerConstant.DefaultValue, while a caught exception is logged and rethrown wrapped in
 * DALException. Apart from the context handed to RepositoryBase, no state is kept between calls.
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
    public class ControlServersConfiguredOperationsRepository : RepositoryBase, IRepository<ControlServersConfiguredOperations>
    {
        public ControlServersConfiguredOperationsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Inserts or updates a link and returns its id, which the helper reads back from the
        /// leading output parameter. ControlServer, its Customer and ConfiguredOperation must all
        /// be non-null, because their ids are read while the list is built.
        /// </summary>
        public int AddOrUpdate(ControlServersConfiguredOperations server)
        {
            var id = IntegerConstant.DefaultValue;
            const string storeProc = AppConstants.CONTROLSERVERCONFIGUREDOPERATIONS_ADDORUPDATE;
            // Starts as true, so failure is assumed until the helper's out argument overwrites it.
            var isErrorOccured = true;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions
                        .MakeOutParameter(AppConstants.ParamControlserverconffigurdoperationId, DbType.Int32)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamControlServerId, DbType.Int32, server.ControlServer.ControlServerId)
                     ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCustomerId, DbType.Int32, server.ControlServer.Customer.CustomerID)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamConfiguredOpertionId, DbType.Int32, server.ConfiguredOperation.ConfiguredOpertionId)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCreatedBy, DbType.Int32, server.CreatedBy)
                   ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, server.ModifiedBy)

                };


                //call function for insert or update and execute stored procedure

                CommonFunctions.AddOrUpdate(storeProc, paramList, out id, out isErrorOccured);
                // On an error flag the id that came back is discarded, and the caller receives
                // IntegerConstant.DefaultValue instead of an exception.
                return isErrorOccured ? IntegerConstant.DefaultValue : id;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // id still holds IntegerConstant.DefaultValue unless the helper had already
                // written to it before throwing.
                throw new DALException(ex, id);
            }
        }

        /// <summary>
        /// Sends the row id, and deletedBy under the modified-by parameter name, to the delete
        /// procedure. Only a DbException is caught and wrapped with the requested id.
        /// </summary>
        public void Delete(int Id, int deletedBy)
        {
            const string storeProc = AppConstants.CONTROLSERVERCONFIGUREDOPERATIONS_DELETE;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamControlserverconffigurdoperationId, DbType.Int32, Id),
                    CommonFunctions.MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, deletedBy)
                };
                CommonFunctions.DeleteEntry(storeProc, paramList.ToArray());
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                throw new DALException(ex, Id);
            }
        }

        public ControlServersConfiguredOperations Get(int csconfiguredoperationId)
        {
            const string store = AppConstants.GET_CONTROL_SERVERSCONFIGUREDOPERATIONS_DETAILSBYID;
            ControlServersConfiguredOperations csconfiguredoperation = null;

            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamControlserverconffigurdoperationId, DbType.Int32, csconfiguredoperationId)
                };
                // The helper fills csconfiguredoperation through the out argument and returns a
                // status code. Both exits below return that same variable, so a non-success status
                // still hands back whatever the helper assigned, possibly null.
                var dbResult = CommonFunctions.GetDataFromStoredProc(store, paramList.ToArray(), out csconfiguredoperation);

                if (dbResult != AppConstants.SuccessResult) return csconfiguredoperation;
            }
            catch (Exception ex)
            {
                // Unlike the write methods, this catch takes any Exception, so a failure while
                // mapping the row is also logged and wrapped with the requested id.
                CommonFunctions.LogError(ex);
                throw new DALException(ex, csconfiguredoperationId);
            }
            return csconfiguredoperation;
        }

        /// <summary>
        /// Returns one page of links. creteria.ControlServer and creteria.ConfiguredOperation must
        /// be non-null, but ControlServer.Customer may be null.
        /// </summary>
        public EntityCollection<ControlServersConfiguredOperations> List(ControlServersConfiguredOperations creteria)
        {
            var store = AppConstants.GET_CONTROL_SERVERSCONFIGUREDOPERATIONS_LIST;
            IList<ControlServersConfiguredOperations> csconfiguredoperations;
            var entityCollection = new EntityCollection<ControlServersConfiguredOperations>();
            var recordCount = 0;
            try
            {

                string customerId = null;
                int customerType = 0;

                // With a Customer whose CustomerID is 42 and CustomerType is 3, customerId becomes
                // "42" and customerType becomes 3. With no Customer they stay null and 0, and the
                // procedure receives exactly those values.
                if (creteria.ControlServer.Customer != null) customerId = Convert.ToString(creteria.ControlServer.Customer.CustomerID);
                if (creteria.ControlServer.Customer != null) customerType = creteria.ControlServer.Customer.CustomerType;

                var paramList = new List<DALProcedureParameter>
                    {
                        CommonFunctions.MakeInParameter(AppConstants.ParamConfiguredOpertionId, DbType.Int32, creteria.ConfiguredOperation.ConfiguredOpertionId),
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerId, DbType.Int32, customerId!=string.Empty?customerId:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerType, DbType.Int32, customerType!=null?(int?)customerType:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamSortOrder, DbType.String, creteria.SortExpression),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageIndex, DbType.Int32, creteria.PageIndex),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageSize, DbType.Int32, creteria.PageSize)
                    };

                // When SortExpression is set it is sent twice: once above under the sort-order
                // name and again here under the sort-expression name.
                if (creteria.SortExpression != null)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamSortExpression, DbType.String, creteria.SortExpression));

                var dbResult = CommonFunctions.GetDataFromStoreProcUsingRef(out recordCount, out csconfiguredoperations, store, paramList.ToArray());
                // TotalRecords is always filled, but List only on a success result.
                entityCollection = new EntityCollection<ControlServersConfiguredOperations>
                {
                    TotalRecords = recordCount,
                    List = dbResult == AppConstants.SuccessResult ? csconfiguredoperations : null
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
