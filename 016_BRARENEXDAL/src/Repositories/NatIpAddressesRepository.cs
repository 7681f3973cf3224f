/*
 * Keeps NatIpAddress records in the database through MailAdminWS stored procedures, using the
 * DbCommand that RepositoryBase provides and every method shares. Each method clears the command's
 * parameters, binds its own and runs one procedure. Get and Delete address a record by @Id.
 * AddOrUpdate sends no id at all, only address values and metadata.
 */
using System.Data;
using System;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Repositories
{
    public class NatIpAddressesRepository : RepositoryBase, IRepository<NatIpAddress>
    {
        public NatIpAddressesRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(NatIpAddress obj)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@NatIpOld", obj.NatIpOld, DbType.String, ParameterDirection.Input);
            DbCommand.CreateParameter("@IpLocalOld", obj.IpLocalOld, DbType.String, null);
            DbCommand.CreateParameter("@NatIpNew", obj.NatIpNew, DbType.String, ParameterDirection.Input);
            DbCommand.CreateParameter("@IpLocalNew", obj.IpLocalNew, DbType.String, ParameterDirection.Input);
            DbCommand.CreateParameter("@InUse", obj.InUse, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@Notes", obj.Notes, DbType.String, ParameterDirection.Input);
            DbCommand.CreateParameter("@CreatedBy", obj.CreatedBy, DbType.Int32, ParameterDirection.Input);
            DbCommand.CreateParameter("@IpLocalOldSecondary", obj.IpLocalOldSecondary, DbType.String, null);
            DbCommand.CreateParameter("@IpLocalNewSecondary", obj.IpLocalNewSecondary, DbType.String, ParameterDirection.Input);
            return DbCommand.Execute("MailAdminWS.AddOrUpdateNatIpAddress", CommandType.StoredProcedure);
        }

        public void Delete(int id, int deletedBy)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", id, DbType.Int32, ParameterDirection.Input);
            DbCommand.Execute("MailAdminWS.DeleteNatIpAddress", CommandType.StoredProcedure);
        }

        public NatIpAddress Get(int id)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", id, DbType.Int32, ParameterDirection.Input);
            return DbCommand.ExecuteModelObject<NatIpAddress>("MailAdminWS.GetNatIpAddressById", CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns every mapping regardless of the criteria. Parameters are cleared first, so
        /// nothing left from an earlier call is attached.
        /// </summary>
        public EntityCollection<NatIpAddress> List(NatIpAddress creteria)
        {
            DbCommand.Parameters.Clear();
            var selectCollection = DbCommand.ExecuteModelList<NatIpAddress>("MailAdminWS.GetNatIpAddresses", CommandType.StoredProcedure);
            return selectCollection;
        }
    }
}
