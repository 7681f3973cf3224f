/*
 * Reads and writes cluster configuration rows, holding Ip, ArcJobIp and Enabled, through stored
 * procedures. One class serves both IRepositoryNew and IRepository. Each method opens a DALAgent,
 * builds typed parameters, runs the procedure named by a DBKeysEnum description, and disposes the
 * agent on exit. Get and List use the same column mapping in their reader callbacks, and List also
 * sends filter and paging values taken from the criteria object. Both Delete overloads call the
 * same UpdateAsDeleted procedure.
 */
using System.Collections.Generic;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Arguments;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Helpers;
using EntityBase = BRARENEX.DAL.Core.Base.BusinessBaseObject;

namespace BRARENEX.DAL.Repositories
{
    public class ClusterConfigurationRepository : RepositoryBase, IRepositoryNew<ClusterConfiguration>, IRepository<ClusterConfiguration>
    {
        public ClusterConfigurationRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns the procedure's return value. configuration.Id goes in as the InputOutput Id
        /// parameter. Only LastUpdatedBy is sent as the acting user; there is no CreatedBy
        /// parameter, unlike the other repositories here.
        /// </summary>
        public int AddOrUpdate(ClusterConfiguration configuration)
        {
            int result;
            using (DALAgent dalAgent = new DALAgent())
            {
                result = (int)dalAgent.ExecuteSPReturnValue(DBKeysEnum.HCDALSPClusterConfigurationAddOrUpdate.ToDescriptionString(), new[]
                {
					dalAgent.CreateParameter("Id", configuration.Id, DbType.Int32, 4, ParameterDirection.InputOutput),
					dalAgent.CreateParameter("Enabled", configuration.Enabled, DbType.Boolean, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("Ip", configuration.Ip, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("ArcJobIp", configuration.ArcJobIp, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("LastUpdatedBy", configuration.LastUpdatedBy, DbType.Int32, 4, ParameterDirection.Input),
                });
            }
            return result;
        }
        /// <summary>
        /// Shares its procedure with Delete(ClusterConfiguration) below, but this overload lets the
        /// caller supply the deleting user.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpClusterConfigurationUpdateAsDeleted.ToDescriptionString(), new[]
                {
					dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("DeletedBy", deletedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }
        /// <summary>
        /// Only the first row is read. If no row comes back, the empty ClusterConfiguration created
        /// before the call is returned instead of null.
        /// </summary>
        public ClusterConfiguration Get(int id)
        {
            ClusterConfiguration result;
            using (DALAgent dalAgent = new DALAgent())
            {
                ClusterConfiguration clusterConfiguration = new ClusterConfiguration();
                // The callback reassigns the captured clusterConfiguration, which is read only
                // after ExecuteSPReader returns.
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    if (reader.Read())
                    {
                        clusterConfiguration = Helper.ObjRef.Init<EntityBase, ClusterConfiguration>(reader);
                        clusterConfiguration.Ip = reader.Field("Ip");
                        clusterConfiguration.ArcJobIp = reader.Field("ArcJobIp");
                        clusterConfiguration.Enabled = reader.Field<bool>("Enabled");
                    }
                }, DBKeysEnum.HCDALSPClusterConfigurationGet), new[]
                {
					dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input)
                });
                result = clusterConfiguration;
            }
            return result;
        }
        /// <summary>
        /// Builds one new ClusterConfiguration per row and returns an empty collection when no rows
        /// come back. creteria must not be null, because its members are read while the parameters
        /// are built.
        /// </summary>
        public EntityCollection<ClusterConfiguration> List(ClusterConfiguration creteria)
        {
            EntityCollection<ClusterConfiguration> result;
            using (DALAgent dalAgent = new DALAgent())
            {
                EntityCollection<ClusterConfiguration> entityCollection = new EntityCollection<ClusterConfiguration>();
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    while (reader.Read())
                    {
                        ClusterConfiguration item = Helper.ObjRef.Init<EntityBase, ClusterConfiguration>(reader);
                        item.Ip = reader.Field("Ip");
                        item.ArcJobIp = reader.Field("ArcJobIp");
                        item.Enabled = reader.Field<bool>("Enabled");
                        entityCollection.Add(item);
                    }
                }, DBKeysEnum.HCDALSPClusterConfigurationList), new[]
                {
					dalAgent.CreateParameter("ShowEnabledOnly", creteria.Filter.DefaultValue(), DbType.Boolean, ParameterDirection.Input),
					dalAgent.CreateParameter("PageNumber", creteria.PageNumber, DbType.Int32, 7, ParameterDirection.Input),
					dalAgent.CreateParameter("RowspPage", creteria.Paging.RowsPerPage, DbType.Int32, 7, ParameterDirection.Input),
					dalAgent.CreateParameter("TotalRows", creteria.TotalRows, DbType.Int32, 7, ParameterDirection.Output),
                });
                result = entityCollection;
            }
            return result;
        }
        /// <summary>
        /// Deletes by the entity's Id through the same procedure as Delete(int, int), but always
        /// sends 0 as DeletedBy. So 0 is the deleting user the procedure receives from this path.
        /// </summary>
        public void Delete(ClusterConfiguration configuration)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpClusterConfigurationUpdateAsDeleted.ToDescriptionString(), new[]
                {
					dalAgent.CreateParameter("Id", configuration.Id, DbType.Int32, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("DeletedBy", 0, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }
    }
}
