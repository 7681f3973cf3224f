
/*
 * Stores and fetches load balancer settings through four stored procedures: save, delete, single
 * read and filtered list. Every method follows the same steps: get a stored-procedure command from
 * the base class, attach named parameters, then execute it or map its results. The save parameters
 * carry the same fields as a dedicated server setting, keyed by LoadBalancerId instead of
 * ServerId. Only the database context given to the constructor is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Base;
namespace BRARENEX.DAL.Repositories
{
    public class LoadBalancerSettingRepository : RepositoryBase, IRepository<LoadBalancerSetting>
    {
        public LoadBalancerSettingRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(LoadBalancerSetting loadBalancerSetting)
        {
            DbCommand command = GetStoredProcCommand("usp_InsertUpdateLoadBalancerSetting");

            base.AddInParameter(command, "@LoadBalancerId", DbType.Int32, loadBalancerSetting.LoadBalancerId);
            base.AddInParameter(command, "@UserId", DbType.Int32, loadBalancerSetting.UserId);
            base.AddInParameter(command, "@ParentId", DbType.Int32, loadBalancerSetting.ParentId);
            base.AddInParameter(command, "@ServerName", DbType.String, loadBalancerSetting.ServerName);
            base.AddInParameter(command, "@AdminPassword", DbType.String, loadBalancerSetting.AdminPassword);
            base.AddInParameter(command, "@SearchDomain", DbType.String, loadBalancerSetting.SearchDomain);
            base.AddInParameter(command, "@FTPUserName", DbType.String, loadBalancerSetting.FTPUserName);
            base.AddInParameter(command, "@StudentCapacity", DbType.Int32, loadBalancerSetting.StudentCapacity);
            base.AddInParameter(command, "@FTPPassword", DbType.String, loadBalancerSetting.FTPPassword);
            base.AddInParameter(command, "@RunFrom", DbType.DateTime, loadBalancerSetting.RunFrom);
            base.AddInParameter(command, "@CreatedBy", DbType.Int32, loadBalancerSetting.CreatedBy);
            base.AddInParameter(command, "@ModifiedBy", DbType.Int32, loadBalancerSetting.ModifiedBy);
            base.AddInParameter(command, "@AvgConnections", DbType.Int32, loadBalancerSetting.AvgConnections);
            base.AddOutParameter(command, "@ReturnCode", DbType.Int32, int.MaxValue);
            // The @LoadBalancerId input also serves as output; after execution its value is converted
            // and returned as the saved id, so a null there would make Convert.ToInt32 throw.
            command.Parameters["@LoadBalancerId"].Direction = ParameterDirection.InputOutput;
            // The direction change has to come before execution; if it were set afterwards,
            // reading the parameter would only give back the value that was sent.
            base.ExecuteNonQuery(command);
            return Convert.ToInt32(GetParameterValue(command, "@LoadBalancerId"));
        }

        public void Delete(int userId, int deletedBy)
        {
            DbCommand command = GetStoredProcCommand("usp_DeleteLoadBalancerSetting");

            base.AddInParameter(command, "@Id", DbType.Int32, userId);
            base.AddInParameter(command, "@DeletedBy", DbType.Int32, deletedBy);

            base.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Maps the get procedure's result to one LoadBalancerSetting; the explicit cast throws
        /// InvalidCastException if the mapped object has another type.
        /// </summary>
        public LoadBalancerSetting Get(int userId)
        {
            DbCommand command = base.GetStoredProcCommand("usp_GetLoadBalancerSetting");
            base.AddInParameter(command, "@Id", DbType.Int32, userId);
            return (LoadBalancerSetting)base.ExecuteAndMap(command, typeof(LoadBalancerSetting));
        }

        /// <summary>
        /// Passes the criteria entity and its type to AddInParameters to form the filter, then maps
        /// every returned row into an EntityCollection.
        /// </summary>
        public EntityCollection<LoadBalancerSetting> List(LoadBalancerSetting creteria)
        {
            DbCommand command = base.GetStoredProcCommand("usp_ListLoadBalancerSetting");
            AddInParameters(command, typeof(LoadBalancerSetting), creteria);
            return base.ExecuteAndMapToCollection<LoadBalancerSetting, IEnumerable<LoadBalancerSetting>, EntityCollection<LoadBalancerSetting>>(command);
        }
    }
}
