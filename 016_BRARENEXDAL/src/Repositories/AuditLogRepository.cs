/*
 * Stores and queries audit log entries through PostgreSQL stored procedures. Every method creates
 * its own connection in a using block, fills a SqlHelperParameterCollection and runs one procedure
 * through SQLHelper, so calls share no state. AddOrUpdate returns the id that the procedure writes
 * into an output parameter, and Get maps a single row by id. List returns a sorted, paged AuditLog
 * collection. Its rows also carry platform, access type, time and time-zone columns, which Get
 * does not read.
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
    public class AuditLogRepository : RepositoryBase, IRepository<AuditLog>
    {
        public AuditLogRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(AuditLog audit)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                
                spHelper.Add("@AccountId", audit.AccountId);
                spHelper.Add("@AccountProfileId", audit.AccountProfileId);
                spHelper.Add("@IpAddress", audit.IPAddress);
                spHelper.Add("@UserAgent", audit.UserAgent);
                spHelper.Add("@UserLogin", audit.UserLogin);
                spHelper.Add("@AuthenticationStatus", audit.AuthenticationStatus);
                // The property AccountLinkWAuditLogId feeds the parameter
                // @AccountLinkWithAuditLogsId. Get reads the matching column back with
                // GetNullableInt, unlike the other ids, which use GetInt.
                spHelper.Add("@AccountLinkWithAuditLogsId", audit.AccountLinkWAuditLogId);
                // The existing AuditLogId goes in as an input. The id the procedure settles on
                // comes back in @NewAuditLogId, which is read after the call and returned.
                spHelper.Add("@AuditLogId", audit.AuditLogId);
                spHelper.Add("@NewAuditLogId", dbType: DbType.Int32, direction: ParameterDirection.Output);                               

                spHelper.Add("@CreatedBy", audit.CreatedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddOrUpdateAuditLog", spHelper);
                return spHelper.GetInt32("@NewAuditLogId").Value;
            }
        }

        /// <summary>
        /// Deletes one entry by id and passes the deleting user to the procedure. The method
        /// returns nothing and checks no result.
        /// </summary>
        public void Delete(int id,int deletedBy)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@AuditLogId", id);
                spHelper.Add("@DeletedBy", deletedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteAuditLog", spHelper);
                
            }
        }

        public AuditLog Get(int id)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@AuditLogId", id);

                SQLHelper sqlHelper = new SQLHelper();
                var dt = sqlHelper.RunSPGetTable(conn, "spGetAuditLogById", spHelper);
                // Zero rows give the default value, and more than one row makes SingleOrDefault
                // throw InvalidOperationException. Only the identity, client, status and link
                // columns are mapped here, so Platform, AccessType and the time fields keep their
                // defaults.
                return (from DataRow dr in dt.Rows
                        select new AuditLog
                        {
                            AuditLogId = GetInt(dr, "AuditLogId"),
                            AccountId = GetInt(dr, "AccountId"),
                            IPAddress = GetString(dr, "IPAddress"),
                            UserAgent = GetString(dr, "UserAgent"),
                            UserLogin = GetString(dr, "UserLogin"),
                            AuthenticationStatus = GetBoolean(dr, "AuthenticationStatus"),
                            AccountLinkWAuditLogId = GetNullableInt(dr, "AccountLinkWithAuditLogsId"),
                            AccountProfileId = GetInt(dr, "AccountProfileId")
                        }).SingleOrDefault();
                
            }
        }

        public EntityCollection<AuditLog> List(AuditLog creteria)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                // Every filter is sent exactly as it stands, zeros and nulls included. No value is
                // swapped for DBNull, so how an empty filter is treated rests with
                // spListPagedAuditLog.
                spHelper.Add("@AccountId", creteria.AccountId);
                spHelper.Add("@AccountProfileId", creteria.AccountProfileId);
                spHelper.Add("@IpAddress", creteria.IPAddress);
                spHelper.Add("@UserAgent", creteria.UserAgent);
                spHelper.Add("@UserLogin", creteria.UserLogin);
                spHelper.Add("@AuditLogId", creteria.AuditLogId);
                


                AddOrderBy(spHelper, creteria);
                AddPaging(spHelper, creteria);

                SQLHelper sqlHelper = new SQLHelper();
                int totalRecords;
                // totalRecords arrives through the out argument and is stamped onto every AuditLog
                // built below, so all items on a page report the same total.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedAuditLog", spHelper,out totalRecords);

                return new EntityCollection<AuditLog>(from DataRow dr in dt.Rows
                                                      select new AuditLog
                                                      {
                                                          // AccessType comes from an integer column cast
                                                          // straight to AuditTrailAccessType. C# accepts any
                                                          // int in such a cast, so a number with no matching
                                                          // member still produces an enum value and raises no
                                                          // error. LocalTime is read from the TimeZoneTime
                                                          // column and sits beside LogDateTime and the
                                                          // TimeZoneInfo text.
                                                          AuditLogId = GetInt(dr, "AuditLogId"),
                                                          AccountId = GetInt(dr, "AccountId"),
                                                          IPAddress = GetString(dr, "IPAddress"),
                                                          UserAgent = GetString(dr, "UserAgent"),
                                                          UserLogin = GetString(dr, "UserLogin"),
                                                          AuthenticationStatus = GetBoolean(dr, "AuthenticationStatus"),
                                                          Platform = GetString(dr,"PlatformType"),
                                                          AccessType =(AuditTrailAccessType)GetInt(dr,"AccessType"),
                                                          AccountProfileId = GetInt(dr, "AccountProfileId"),
                                                          LogDateTime = GetDateTime(dr,"LogDateTime"),
                                                          LocalTime = GetDateTime(dr,"TimeZoneTime"),
                                                          TimeZoneInfo = GetString(dr,"TimeZoneInfo"),
                                                          TotalRecords = totalRecords
                                                      });
            }
        }       
        
    }
}
