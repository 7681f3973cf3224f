/*
 * Persists and queries custom Exchange report rows through PostgreSQL stored procedures. Each row
 * holds a name, the ReportX, ReportY and ReportZ strings, a value and a date. Every method creates
 * its own connection in a using block and runs one procedure through SQLHelper with a freshly
 * filled SqlHelperParameterCollection, so no state is shared between calls. List filters by the
 * name, the three strings, StartTime, EndTime and IsActive, then adds sorting and paging. Its rows
 * leave ReportValue unset, so a caller that needs the value has to load the report through Get.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.SQLHelpers;
using BRARENEX.DAL.Entities;
using System.Data;
using Npgsql;
using System.Linq;

namespace BRARENEX.DAL.Repositories
{
    public class ExchangeCustomReportRepository : RepositoryBase, IRepository<ExchangeCustomReport>
    {
        public ExchangeCustomReportRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(ExchangeCustomReport exchangeCustomReport)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ReportId", exchangeCustomReport.ReportId);
                spHelper.Add("@ReportName", exchangeCustomReport.ReportName);
                spHelper.Add("@ReportX", exchangeCustomReport.ReportX);
                spHelper.Add("@ReportY", exchangeCustomReport.ReportY);
                spHelper.Add("@ReportZ", exchangeCustomReport.ReportZ);
                spHelper.Add("@ReportValue", exchangeCustomReport.ReportValue);
                spHelper.Add("@ReportDate", exchangeCustomReport.ReportDate);
                // The add-or-update procedure receives ReportId with the data. The id it settles
                // on comes back through this Int32 output parameter and is read after the call for
                // the return value.
                spHelper.Add("@NewReportId", dbType: DbType.Int32, direction: ParameterDirection.Output);

                spHelper.Add("@CreatedBy", exchangeCustomReport.CreatedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddOrUpdateExchangeCustomReport", spHelper);
                return spHelper.GetInt32("@NewReportId").Value;
            }
        }

        /// <summary>
        /// Deletes one report by id and passes the deleting user to the procedure. Nothing is
        /// returned and no result is checked.
        /// </summary>
        public void Delete(int reportId, int deletedBy)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ReportId", reportId);
                spHelper.Add("@DeletedBy", deletedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteExchangeCustomReport", spHelper);

            }
        }

        public ExchangeCustomReport Get(int reportId)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ReportId", reportId);

                SQLHelper sqlHelper = new SQLHelper();
                var dt = sqlHelper.RunSPGetTable(conn, "spGetExchangeCustomReport", spHelper);

                // SingleOrDefault yields the default value when no row matches and throws
                // InvalidOperationException when more than one does. This is the only mapping in
                // the class that fills ReportValue.
                return (from DataRow dr in dt.Rows
                        select new ExchangeCustomReport
                        {
                            ReportId = GetInt(dr, "ReportId"),
                            ReportName = GetString(dr, "ReportName"),
                            ReportX = GetString(dr, "ReportX"),
                            ReportY = GetString(dr, "ReportY"),
                            ReportZ = GetString(dr, "ReportZ"),
                            ReportValue = GetString(dr, "ReportValue"),
                            ReportDate = GetDateTime(dr, "ReportDate")
                        }).SingleOrDefault();
            }
        }

        public EntityCollection<ExchangeCustomReport> List(ExchangeCustomReport creteria)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ReportName", creteria.ReportName);
                spHelper.Add("@ReportX", creteria.ReportX);
                spHelper.Add("@ReportY", creteria.ReportY);
                spHelper.Add("@ReportZ", creteria.ReportZ);
                // StartTime and EndTime go in as filters, but each row carries a single
                // ReportDate. How the two bounds are applied is left to
                // spListPagedExchangeCustomReport.
                spHelper.Add("@StartTime", creteria.StartTime);
                spHelper.Add("@EndTime", creteria.EndTime);
                // IsActive is sent as a filter but is not read back onto the returned reports.
                spHelper.Add("@IsActive", creteria.IsActive);
                AddOrderBy(spHelper, creteria);
                AddPaging(spHelper, creteria);

                SQLHelper sqlHelper = new SQLHelper();

                int totalRecords;
                // totalRecords is filled through the out argument and copied onto every report in
                // the page, so each item carries the same count.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedExchangeCustomReport", spHelper, out totalRecords);

                return new EntityCollection<ExchangeCustomReport>(from DataRow dr in dt.Rows
                                                                  select new ExchangeCustomReport
                                                                  {
                                                                      // Unlike Get, this mapping skips ReportValue, so
                                                                      // list items keep that property at its default.
                                                                      ReportId = GetInt(dr, "ReportId"),
                                                                      ReportName = GetString(dr, "ReportName"),
                                                                      ReportX = GetString(dr, "ReportX"),
                                                                      ReportY = GetString(dr, "ReportY"),
                                                                      ReportZ = GetString(dr, "ReportZ"),
                                                                      ReportDate = GetDateTime(dr, "ReportDate"),                                                                      
                                                                      TotalRecords = totalRecords
                                                                  });
            }
        }
    }
}
