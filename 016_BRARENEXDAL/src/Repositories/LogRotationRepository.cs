/*
 * Saves and reads LogRotation records through MailAdminWS stored procedures, using the DbCommand
 * from RepositoryBase that all methods share. Every method empties that command's parameter list
 * first, then binds its own parameters and executes one procedure. AddOrUpdate sends every field
 * with an explicit Input direction, Delete removes by @Id, and Get and List map result rows back
 * to LogRotation objects.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Repositories
{
    public class LogRotationRepository : RepositoryBase, IRepository<LogRotation>
    {
        public LogRotationRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(LogRotation obj)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@ID", obj.LogRotationId, DbType.Int32, ParameterDirection.Input);
            DbCommand.CreateParameter("@AdminUser", obj.AdminUser, DbType.String, ParameterDirection.Input);
            DbCommand.CreateParameter("@LastStartDate", obj.LastStartDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@LastEndDate", obj.LastEndDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@LastDate", obj.LastDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@AppliedBeginDate", obj.AppliedBeginDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@AppliedEndDate", obj.AppliedEndDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@AppliedDate", obj.AppliedDate, DbType.DateTime, ParameterDirection.Input);
            DbCommand.CreateParameter("@IPAdress", obj.IPAdress, DbType.String, ParameterDirection.Input);
            return DbCommand.Execute("MailAdminWS.AddOrUpdateLogRotation", CommandType.StoredProcedure);
        }

        public void Delete(int id, int deletedBy)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", id, DbType.Int32, ParameterDirection.Input);
            DbCommand.Execute("MailAdminWS.DeleteLogRotation", CommandType.StoredProcedure);
        }

        public LogRotation Get(int userId)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@UserId", userId, DbType.Int32, ParameterDirection.Input);
            return DbCommand.ExecuteModelObject<LogRotation>("MailAdminWS.GetLogRotationById", CommandType.StoredProcedure);
        }

        /// <summary>
        /// Ignores the criteria and returns all records, after clearing earlier parameters from
        /// the shared command.
        /// </summary>
        public EntityCollection<LogRotation> List(LogRotation creteria)
        {
            DbCommand.Parameters.Clear();
            var selectCollection = DbCommand.ExecuteModelList<LogRotation>("MailAdminWS.GetLogRotations", CommandType.StoredProcedure);
            return selectCollection;
        }
    }
}
