/*
 * Records and queries violated-resource entries through PostgreSQL stored procedures. Each entry
 * has a name, two numeric values, container and server strings, a selected server and an optional
 * account. Every method creates its own connection in a using block, fills a
 * SqlHelperParameterCollection and runs one procedure through SQLHelper, so calls share no state.
 * AddOrUpdate returns the id from an output parameter. Get maps one full row, while List pages and
 * sorts a filtered set and maps fewer columns.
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
    public class ViolatedResourcesRepository : RepositoryBase, IRepository<ViolatedResources>
    {
        public ViolatedResourcesRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(ViolatedResources obj)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                // The entity's ViolatedId corresponds to the ViolatedResourcesId parameter and
                // column throughout this class.
                spHelper.Add("@ViolatedResourcesId", obj.ViolatedId);
                spHelper.Add("@ViolatedResourcesName", obj.ViolatedResourcesName);
                // Both values are read back with GetLong, so they are handled as 64-bit numbers on
                // the way out.
                spHelper.Add("@ViolatedResourcesValue1", obj.ViolatedResourcesValue1);
                spHelper.Add("@ViolatedResourcesValue2", obj.ViolatedResourcesValue2);
                spHelper.Add("@ViolatedResourcesContainer", obj.ViolatedResourcesContainer);
                spHelper.Add("@ViolatedResourcesServer", obj.ViolatedResourcesServer);
                // ServerSelected and AccountId are written here. Get reads AccountId back with
                // GetNullableInt, so an entry need not belong to an account.
                spHelper.Add("@ServerSelected", obj.ServerSelected);
                spHelper.Add("@AccountId", obj.AccountId);
                // The procedure writes the resulting id into this Int32 output parameter, which is
                // read after the call and returned.
                spHelper.Add("@NewViolatedResourcesId", dbType: DbType.Int32, direction: ParameterDirection.Output);


                spHelper.Add("@CreatedBy", obj.CreatedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSPwithTransaction(conn, "spAddOrUpdateViolatedResources", spHelper);
                return spHelper.GetInt32("@NewViolatedResourcesId").Value;
            }
        }

        /// <summary>
        /// Deletes one entry by id and passes the deleting user to the procedure. Nothing is
        /// returned and no result is checked.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ViolatedResourcesId", id);
                spHelper.Add("@DeletedBy", deletedBy);

                SQLHelper sqlHelper = new SQLHelper();
                sqlHelper.RunSP(conn, "spDeleteViolatedResources", spHelper);

            }
        }

        public ViolatedResources Get(int id)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                spHelper.Add("@ViolatedResourcesId", id);

                SQLHelper sqlHelper = new SQLHelper();
                var dt = sqlHelper.RunSPGetTable(conn, "spGetViolatedResources", spHelper);

                // SingleOrDefault gives the default value when no row matches and throws
                // InvalidOperationException when several do. This is the only mapping that fills
                // ServerSelected and AccountId.
                return (from DataRow dr in dt.Rows
                        select new ViolatedResources
                        {
                            ViolatedId = GetInt(dr, "ViolatedResourcesId"),
                            ViolatedResourcesName = GetString(dr, "ViolatedResourcesName"),
                            ViolatedResourcesValue1 = GetLong(dr, "ViolatedResourcesValue1"),
                            ViolatedResourcesValue2 = GetLong(dr, "ViolatedResourcesValue2"),
                            ViolatedResourcesContainer = GetString(dr, "ViolatedResourcesContainer"),
                            ViolatedResourcesServer = GetString(dr, "ViolatedResourcesServer"),
                            ServerSelected = GetString(dr, "ServerSelected"),
                            AccountId = GetNullableInt(dr, "AccountId"),
                        }).SingleOrDefault();
            }
        }

        public EntityCollection<ViolatedResources> List(ViolatedResources creteria)
        {
            using (NpgsqlConnection conn = CreateConnection())
            {
                SqlHelperParameterCollection spHelper = new SqlHelperParameterCollection();
                // Both numeric values and AccountId are sent as filters even when they are zero or
                // null, and ServerSelected is not used as a filter. How empty values are treated
                // is left to spListPagedViolatedResources.
                spHelper.Add("@ViolatedResourcesName", creteria.ViolatedResourcesName);
                spHelper.Add("@ViolatedResourcesValue1", creteria.ViolatedResourcesValue1);
                spHelper.Add("@ViolatedResourcesValue2", creteria.ViolatedResourcesValue2);
                spHelper.Add("@ViolatedResourcesContainer", creteria.ViolatedResourcesContainer);
                spHelper.Add("@ViolatedResourcesServer", creteria.ViolatedResourcesServer);
                spHelper.Add("@AccountId", creteria.AccountId);

                AddOrderBy(spHelper, creteria);
                AddPaging(spHelper, creteria);

                SQLHelper sqlHelper = new SQLHelper();

                int totalRecords;
                // totalRecords comes back through the out argument and is copied onto every entry
                // in the page.
                var dt = sqlHelper.RunSPGetTable(conn, "spListPagedViolatedResources", spHelper, out totalRecords);

                return new EntityCollection<ViolatedResources>(from DataRow dr in dt.Rows
                                                       select new ViolatedResources
                                                       {
                                                           // List rows omit ServerSelected and AccountId, so
                                                           // those properties keep their defaults on listed
                                                           // entries.
                                                           ViolatedId = GetInt(dr, "ViolatedResourcesId"),
                                                           ViolatedResourcesName = GetString(dr, "ViolatedResourcesName"),
                                                           ViolatedResourcesValue1 = GetLong(dr, "ViolatedResourcesValue1"),
                                                           ViolatedResourcesValue2 = GetLong(dr, "ViolatedResourcesValue2"),
                                                           ViolatedResourcesContainer = GetString(dr, "ViolatedResourcesContainer"),
                                                           ViolatedResourcesServer = GetString(dr, "ViolatedResourcesServer"),                                                          
                                                           TotalRecords = totalRecords
                                                       });
            }
        }
    }
}
