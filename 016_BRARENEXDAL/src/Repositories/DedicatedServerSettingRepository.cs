
/*
 * Reads and writes dedicated server settings through stored procedures, one procedure per
 * operation. Each public method gets a stored-procedure command from the base class, adds named
 * parameters, and runs it through the same base helpers. The only state shared between calls is
 * the database context passed to the constructor. Saving returns the id the procedure writes back.
 * Reading maps one result to an entity, and listing turns a criteria entity into parameters and
 * maps the rows into a collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Cryptography;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class DedicatedServerSettingRepository : RepositoryBase, IRepositoryNew<DedicatedServerSetting>, IRepository<DedicatedServerSetting>
    {
        /// <summary>
        /// The context goes straight to the base class, and every command below is created and
        /// executed through it.
        /// </summary>
        public DedicatedServerSettingRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }


        #region Public Functions
        public int AddOrUpdate(DedicatedServerSetting dedicatedServerSetting)
        {
            DbCommand command = base.GetStoredProcCommand("usp_InsertUpdateDedicatedServerSetting");
            base.AddInParameter(command, "@ServerId", DbType.Int32, dedicatedServerSetting.ServerId);
            // The direction is set by looking the parameter up by name in the command's
            // collection, so this name must match the one used when it was added just above.
            command.Parameters["@ServerId"].Direction = ParameterDirection.InputOutput;
            base.AddInParameter(command, "@UserId", DbType.Int32, dedicatedServerSetting.UserId);
            base.AddInParameter(command, "@ParentId", DbType.Int32, dedicatedServerSetting.ParentId);
            base.AddInParameter(command, "@ServerName", DbType.String, dedicatedServerSetting.ServerName);
            base.AddInParameter(command, "@AdminPassword", DbType.String, dedicatedServerSetting.AdminPassword);
            base.AddInParameter(command, "@SearchDomain", DbType.String, dedicatedServerSetting.SearchDomain);
            base.AddInParameter(command, "@FTPUserName", DbType.String, dedicatedServerSetting.FTPUserName);
            base.AddInParameter(command, "@StudentCapacity", DbType.Int32, dedicatedServerSetting.StudentCapacity);
            base.AddInParameter(command, "@FTPPassword", DbType.String, dedicatedServerSetting.FTPPassword);
            base.AddInParameter(command, "@RunFrom", DbType.DateTime, dedicatedServerSetting.RunFrom);
            base.AddInParameter(command, "@CreatedBy", DbType.Int32, dedicatedServerSetting.CreatedBy);
            base.AddInParameter(command, "@ModifiedBy", DbType.Int32, dedicatedServerSetting.ModifiedBy);
            base.AddInParameter(command, "@AvgConnections", DbType.Int32, dedicatedServerSetting.AvgConnections);
            base.AddOutParameter(command, "@ReturnCode", DbType.Int32, int.MaxValue);
            // The @ServerId parameter is both input and output; the value returned is read
            // back by that name once the procedure finishes.
            base.ExecuteNonQuery(command);
            // If the procedure leaves @ServerId as DBNull, Convert.ToInt32 throws
            // InvalidCastException instead of returning 0.
            return Convert.ToInt32(GetParameterValue(command, "@ServerId"));
        }

        public void Delete(int userId, int deletedBy)
        {
            DbCommand command = base.GetStoredProcCommand("usp_DeleteDedicatedServerSetting");
            base.AddInParameter(command, "@Id", DbType.Int32, userId);
            base.AddInParameter(command, "@DeletedBy", DbType.Int32, deletedBy);
            base.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Returns the setting whose id is serverId as mapped by the base class; the explicit cast
        /// throws InvalidCastException if the mapped object has another type.
        /// </summary>
        public DedicatedServerSetting Get(int serverId)
        {
            DbCommand command = base.GetStoredProcCommand("usp_GetDedicatedServerSetting");
            base.AddInParameter(command, "@Id", DbType.Int32, serverId);
            return (DedicatedServerSetting)base.ExecuteAndMap(command, typeof(DedicatedServerSetting));
        }

        /// <summary>
        /// The whole criteria entity and its type go to AddInParameters, which decides which of its
        /// values become procedure parameters, so no field is added here by hand.
        /// </summary>
        public EntityCollection<DedicatedServerSetting> List(DedicatedServerSetting creteria)
        {
            DbCommand command = base.GetStoredProcCommand("usp_ListDedicatedServerSetting");
            AddInParameters(command, typeof(DedicatedServerSetting), creteria);
            return base.ExecuteAndMapToCollection<DedicatedServerSetting, IEnumerable<DedicatedServerSetting>, EntityCollection<DedicatedServerSetting>>(command);
        }

        public void Delete(DedicatedServerSetting input)
        {
        }
        #endregion
    }
}
