/*
 * Manages FTP user accounts through stored procedures, serving both IRepositoryNew<FtpUser> and
 * IRepository<FtpUser> with the same CommonFunctions helpers. AddOrUpdate sends the account's
 * site, credentials and home directory, its rate, ratio, bandwidth and file-size limits, and its
 * location and company fields. It returns the id from the procedure's output parameter. Get and
 * List read one account or a page of accounts, and List filters by the optional Customer plus
 * paging and sorting values. Caught failures are logged and rethrown as DALException, while a
 * helper error flag in AddOrUpdate shows only as IntegerConstant.DefaultValue.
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
    public class FtpUserRepository : RepositoryBase, IRepositoryNew<FtpUser>, IRepository<FtpUser>
    {
        public FtpUserRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Creates or updates an FTP user and returns its id, or IntegerConstant.DefaultValue when
        /// the helper flags an error. obj.SiteConfiguration must be non-null, because SiteId is
        /// read from it.
        /// </summary>
        public int AddOrUpdate(FtpUser obj)
        {
            var id = IntegerConstant.DefaultValue;
            const string storeProc = AppConstants.FTPUSERADDORUPDATE;
            // Starts in the failure state until the helper's out argument overwrites it.
            var isErrorOccured = true;
            try
            {
                // Country, StateProvince, City and Company differ from the other parameters: each
                // passes two extra arguments to MakeInParameter, null and a number. The number is
                // 100 for country and company and 50 for state/province and city.
                var paramList = new List<DALProcedureParameter>
                {
                   CommonFunctions
                        .MakeOutParameter(AppConstants.ParamFtpUserId, DbType.Int32)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamSiteId, DbType.Int32, obj.SiteConfiguration.SiteId)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamPassword, DbType.String, obj.Password)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamUserName, DbType.String, obj.UserName)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamHomeDir, DbType.String, obj.HomeDirectory)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamUploadRate, DbType.Int32, obj.UploadRate)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamDownloadRate, DbType.Int32, obj.DownloadRate)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamRatioUploadFiles, DbType.Int32, obj.RatioUploadFiles)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamRatioDownloadFiles, DbType.Int32, obj.RatioDownloadFiles)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamUploadBandwidth, DbType.Int32, obj.UploadBandwidth)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamDownloadBandwidth, DbType.Int32, obj.DownloadBandwidth)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamMaxUploadFileSize, DbType.Int32, obj.MaxUploadFileSize)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamMaxDownloadFileSize, DbType.Int32, obj.MaxDownloadFileSize)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCountryName, DbType.String, obj.Country, null, 100)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamStateProvinceName, DbType.String, obj.StateProvince, null, 50)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCity, DbType.String, obj.City, null, 50)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCompanyName, DbType.String, obj.Company, null, 100)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamCreatedBy, DbType.Int32, obj.CreatedBy)
                    ,CommonFunctions
                        .MakeInParameter(AppConstants.ParamModifiedBy, DbType.Int32, obj.ModifiedBy)

                };


                //call function for insert or update and execute stored procedure

                CommonFunctions.AddOrUpdate(storeProc, paramList, out id, out isErrorOccured);
                // Returns IntegerConstant.DefaultValue in place of id when the helper reports an
                // error; no exception is thrown for that case.
                return isErrorOccured ? IntegerConstant.DefaultValue : id;
            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // id is IntegerConstant.DefaultValue unless the helper had written it before the
                // DbException arose.
                throw new DALException(ex, id);
            }
        }

        /// <summary>
        /// Deletes by id, sending deletedBy under the modified-by parameter. Only a DbException is
        /// caught and wrapped with the id.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            const string storeProc = AppConstants.FTPUSERDELETE;
            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamFtpUserId, DbType.Int32, id),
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
        /// <summary>
        /// Reads one FTP user by id. The out argument supplies the entity, and the same variable is
        /// returned after either branch of the status check, so the result can be null.
        /// </summary>
        public FtpUser Get(int ftpUserId)
        {
            const string store = AppConstants.GET_FTPUSER_DETAILSBYID;
            FtpUser ftpUser = null;

            try
            {
                var paramList = new List<DALProcedureParameter>
                {
                    CommonFunctions.MakeInParameter(AppConstants.ParamFtpUserId, DbType.Int32, ftpUserId)
                };
                var dbResult = CommonFunctions.GetDataFromStoredProc(store, paramList.ToArray(), out ftpUser);

                if (dbResult != AppConstants.SuccessResult) return ftpUser;
            }
            catch (Exception ex)
            {
                // Any exception, including errors while mapping the row, is logged and rethrown as
                // DALException with ftpUserId.
                CommonFunctions.LogError(ex);
                throw new DALException(ex, ftpUserId);
            }
            return ftpUser;
        }

        /// <summary>
        /// Returns a page of FTP users filtered by the criteria's optional Customer, with paging
        /// and sorting applied.
        /// </summary>
        public EntityCollection<FtpUser> List(FtpUser creteria)
        {
            var store = AppConstants.GET_FTPUSERS;
            IList<FtpUser> ftpUsers;
            var entityCollection = new EntityCollection<FtpUser>();
            var recordCount = 0;
            try
            {

                string customerId = null;
                int customerType = 0;

                // A Customer with CustomerID 15 and CustomerType 2 yields customerId "15" and
                // customerType 2. With no Customer the procedure receives a null customer id and a
                // customer type of 0, because customerType is a non-nullable int and the
                // conditional always takes its cast branch.
                if (creteria.Customer!=null) customerId = Convert.ToString(creteria.Customer.CustomerID);
                if (creteria.Customer != null) customerType = creteria.Customer.CustomerType;

                var paramList = new List<DALProcedureParameter>
                    {
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerId, DbType.Int32, customerId!=string.Empty?customerId:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamCustomerType, DbType.Int32, customerType!=null?(int?)customerType:null),
                        CommonFunctions.MakeInParameter(AppConstants.ParamSortOrder, DbType.String, creteria.SortExpression),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageIndex, DbType.Int32, creteria.PageIndex),
                        CommonFunctions.MakeInParameter(AppConstants.ParamPageSize, DbType.Int32, creteria.PageSize)
                    };

                // A non-null SortExpression is appended again under the sort-expression name,
                // after already going out as the sort order.
                if (creteria.SortExpression != null)
                    paramList.Add(CommonFunctions.MakeInParameter(AppConstants.ParamSortExpression, DbType.String, creteria.SortExpression));

                var dbResult = CommonFunctions.GetDataFromStoreProcUsingRef(out recordCount, out ftpUsers, store, paramList.ToArray());
                
                // A non-success result leaves List null while TotalRecords still holds whatever
                // count came back.
                entityCollection = new EntityCollection<FtpUser>
                {
                    TotalRecords = recordCount,
                    List = dbResult == AppConstants.SuccessResult ? ftpUsers : null
                };
                return entityCollection;

            }
            catch (DbException ex)
            {
                CommonFunctions.LogError(ex);
                // The value attached to the exception is recordCount, which is 0 unless the helper
                // set it before failing.
                throw new DALException(ex, recordCount);
            }
        }

        public void Delete(FtpUser input)
        {
        }
    }
}
