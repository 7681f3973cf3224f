/*
 * Adds, updates, deletes and lists parked domains through PostgreSQL stored procedures. Each
 * method builds its own SqlHelperParameterCollection, creates a connection in a using block and
 * runs one procedure through SQLHelper, so calls share no state. Writes return the id from an
 * output parameter. Get and List map different subsets of columns, so which properties of a
 * ParkedDomain are filled depends on which method produced it.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Core.SQLHelpers;
using BRARENEX.DAL.Entities;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.Linq;

namespace BRARENEX.DAL.Repositories
{
    public class ParkedDomainRepository : RepositoryBase, IRepository<ParkedDomain>
    {
        public ParkedDomainRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(ParkedDomain parkedDomain)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ParkedDomainId", parkedDomain.ParkedDomainId);
                // The domain name is the only parameter here given an explicit NpgsqlDbType,
                // Varchar with a size of 100. The other parameters take their type from the value
                // passed.
                spHelper.Add("@ParkedDomainName", parkedDomain.ParkedDomainName, NpgsqlDbType.Varchar, 100);
                spHelper.Add("@PlanId", parkedDomain.ParkedDomainPlanID);
                spHelper.Add("@AccountId", parkedDomain.AccountId);
                // The procedure returns the resulting id through this output parameter, which is
                // read after the call and returned.
                spHelper.Add("@NewParkedDomainId", dbType: DbType.Int32, direction: ParameterDirection.Output);


                spHelper.Add("@CreatedBy", parkedDomain.CreatedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddOrUpdateParkedDomain", spHelper);
                return spHelper.GetInt32("@NewParkedDomainId").Value;
            }
        }

        /// <summary>
        /// Removes a parked domain by id through spDeleteParkedDomainPlan and passes the deleting
        /// user. The method returns nothing and checks no result.
        /// </summary>
        public void Delete(int parkedDomainId, int deletedBy)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ParkedDomainId", parkedDomainId);
                spHelper.Add("@DeletedBy", deletedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteParkedDomainPlan", spHelper);

            }
        }

        public ParkedDomain Get(int parkedDomainId)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ParkedDomainId", parkedDomainId);

                SQLHelper sqlHelper = new SQLHelper();
                var dt = sqlHelper.RunSPGetTable(conn, "spGetParkedDomain", spHelper);

                // SingleOrDefault returns the default value for no rows and throws
                // InvalidOperationException for more than one. Get fills the plan id, plan name
                // and AccountId but not ParkedDomainName.
                return (from DataRow dr in dt.Rows
                        select new ParkedDomain
                        {
                            ParkedDomainId = GetInt(dr, "ParkedDomainId"),
                            ParkedDomainPlanID = GetInt(dr, "PlanId"),
                            ParkedDomainPlanName = GetString(dr, "PlanName"),
                            AccountId = GetInt(dr,"AccountId")
                        }).SingleOrDefault();
            }
        }

        public EntityCollection<ParkedDomain> List(ParkedDomain creteria)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                // The criteria's ParkedDomainName is sent under the parameter name
                // @ParkedPlanName.
                spHelper.Add("@ParkedPlanName", creteria.ParkedDomainName);
                spHelper.Add("@AccountId", creteria.AccountId);
                spHelper.Add("@IsActive", creteria.IsActive);
                spHelper.Add("@ParkedDomainId", creteria.ParkedDomainId);
                AddOrderBy(spHelper, creteria);
                AddPaging(spHelper, creteria);

                SQLHelper sqlHelper = new SQLHelper();

                int totalRecords;
                // The count from the out argument is stamped onto every ParkedDomain built below.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedParkedDomain", spHelper, out totalRecords);

                return new EntityCollection<ParkedDomain>(from DataRow dr in dt.Rows
                                                          select new ParkedDomain
                                                          {
                                                              // List rows fill ParkedDomainName and NumberOfUsers,
                                                              // the latter from the NoOfUsers column, but leave
                                                              // AccountId unset, which is the reverse of Get.
                                                              ParkedDomainId = GetInt(dr, "ParkedDomainId"),
                                                              ParkedDomainName = GetString(dr, "ParkedDomainName"),
                                                              ParkedDomainPlanID = GetInt(dr, "PlanId"),
                                                              ParkedDomainPlanName = GetString(dr, "PlanName"),
                                                              NumberOfUsers = GetInt(dr, "NoOfUsers"),
                                                              TotalRecords = totalRecords
                                                          });
            }
        }
    }
}
