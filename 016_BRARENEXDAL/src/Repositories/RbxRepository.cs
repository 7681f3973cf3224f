/*
 * Stores RbxSettings, a per-server record holding a provisional suffix, a temporal routing number,
 * a SIP domain and a secret, through stored procedures. AddOrUpdate sends the row Id, but Get and
 * Delete are keyed by ServerId, so callers read and remove settings by server rather than by row.
 * Get and List read the columns with typed Field<T> calls and use the same mapping. Each method
 * uses its own DALAgent, disposed when the call ends.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Helpers;
using EntityBase = BRARENEX.DAL.Core.Base.BusinessBaseObject;

namespace BRARENEX.DAL.Repositories
{
    public class RbxRepository : RepositoryBase, IRepository<RbxSettings>
    {
        public RbxRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Sends the row Id as InputOutput together with ServerId and returns the procedure's
        /// return value. AddedBy is sent under the name CreatedBy.
        /// </summary>
        public int AddOrUpdate(RbxSettings Obj)
        {
            int result;
            using (DALAgent dalAgent = new DALAgent())
            {
                result = (int)dalAgent.ExecuteSPReturnValue(DBKeysEnum.HCDALSpMSSQLRbxSettingsAddOrUpdate.ToDescriptionString(), new IDalParameter[]
                {
					dalAgent.CreateParameter("Id", Obj.Id, DbType.Int32, 4, ParameterDirection.InputOutput),
					dalAgent.CreateParameter("ServerId", Obj.ServerId, DbType.Int32, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("ProvisionalSuffix", Obj.ProvisionalSuffix, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("TemporalRoutingNumber", Obj.TemporalRoutingNumber, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("SipDomain", Obj.SipDomain, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("RbxSecret", Obj.RbxSecret, DbType.String, 128, ParameterDirection.Input),
					dalAgent.CreateParameter("CreatedBy", Obj.AddedBy, DbType.Int32, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("LastUpdatedBy", Obj.LastUpdatedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return result;
        }
        /// <summary>
        /// The first argument is a server id, not a row id, the same key Get uses. It is sent as
        /// the ServerId parameter.
        /// </summary>
        public void Delete(int serverId, int deletedBy)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpMSSQLRbxSettingsDelete.ToDescriptionString(), new IDalParameter[]
                {
					dalAgent.CreateParameter("ServerId", serverId, DbType.Int32, 4, ParameterDirection.Input),
					dalAgent.CreateParameter("DeletedBy", deletedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }
        /// <summary>
        /// Reads the settings for one server. Only the first row is read, so if several come back
        /// for that server the rest are ignored. With no row, the new empty RbxSettings made before
        /// the call is returned, not null.
        /// </summary>
        public RbxSettings Get(int serverId)
        {
            RbxSettings result;
            using (DALAgent dalAgent = new DALAgent())
            {
                RbxSettings rbxSettings = new RbxSettings();
                // The lambda reassigns the captured rbxSettings, and that local is read only after
                // ExecuteSPReader returns.
                dalAgent.ExecuteSPReader(this.CB((IDataReader reader) =>
                  {
                      if (reader.Read())
                      {
                          rbxSettings = Helper.ObjRef.Init<EntityBase, RbxSettings>(reader);
                          // ServerId is read with Field<int> and the text columns with
                          // Field<string>. The other repositories here use the untyped Field call
                          // for their text columns.
                          rbxSettings.ServerId = reader.Field<int>("ServerId");
                          rbxSettings.ProvisionalSuffix = reader.Field<string>("ProvisionalSuffix");
                          rbxSettings.TemporalRoutingNumber = reader.Field<string>("TemporalRoutingNumber");
                          rbxSettings.SipDomain = reader.Field<string>("SipDomain");
                          rbxSettings.RbxSecret = reader.Field<string>("RbxSecret");
                      }
                  }, DBKeysEnum.HCDALSpMSSQLRbxSettingsGet), new IDalParameter[]
                {
					dalAgent.CreateParameter("ServerId", serverId, DbType.Int32, 4, ParameterDirection.Input)
                });
                result = rbxSettings;
            }
            return result;
        }
        /// <summary>
        /// Returns one entry per row of the list procedure and sends it no parameters. An empty
        /// result gives an empty collection.
        /// </summary>
        public EntityCollection<RbxSettings> List(RbxSettings creteria)
        {
            EntityCollection<RbxSettings> result;
            using (DALAgent dalAgent = new DALAgent())
            {
                EntityCollection<RbxSettings> list = new EntityCollection<RbxSettings>();
                dalAgent.ExecuteSPReader(this.CB((IDataReader reader) =>
                  {
                      while (reader.Read())
                      {
                          // A fresh instance for each row keeps the list entries independent of
                          // one another.
                          var rbxSettings = Helper.ObjRef.Init<EntityBase, RbxSettings>(reader);
                          rbxSettings.ServerId = reader.Field<int>("ServerId");
                          rbxSettings.ProvisionalSuffix = reader.Field<string>("ProvisionalSuffix");
                          rbxSettings.TemporalRoutingNumber = reader.Field<string>("TemporalRoutingNumber");
                          rbxSettings.SipDomain = reader.Field<string>("SipDomain");
                          rbxSettings.RbxSecret = reader.Field<string>("RbxSecret");
                          list.Add(rbxSettings);
                      }
                  }, DBKeysEnum.HCDALSpMSSQLRbxSettingsList), new IDalParameter[0]);
                result = list;
            }
            return result;
        }
    }
}
