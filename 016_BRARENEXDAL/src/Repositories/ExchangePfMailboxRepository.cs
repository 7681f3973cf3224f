/*
 * Stores and reads ExchangePfMailbox records through MailAdminWS stored procedures on the
 * DbCommand inherited from RepositoryBase. Each method clears the shared command's parameters
 * before binding its own. Two different keys are in play: AddOrUpdate and Delete use the record's
 * own id as @Id, while Get looks a record up by a user id.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Repositories
{
    public class ExchangePfMailboxRepository : RepositoryBase, IRepository<ExchangePfMailbox>
    {
        public ExchangePfMailboxRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Writes the record id, user id, subscription and plan-lock fields in one add-or-update
        /// call and returns Execute's int. SubscriptionId is bound as String here, where the O365
        /// repositories bind their subscription key as Int32.
        /// </summary>
        public int AddOrUpdate(ExchangePfMailbox obj)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", obj.PfMailboxId, DbType.Int32, null);
            DbCommand.CreateParameter("@UserId", obj.UserId, DbType.Int32, null);
            DbCommand.CreateParameter("@SubscriptionId", obj.SubscriptionId, DbType.String, null);
            DbCommand.CreateParameter("@LockedToPlanName", obj.LockedToPlanName, DbType.String, null);
            DbCommand.CreateParameter("@LockedToPlanVersion", obj.LockedToPlanVersion, DbType.String, null);
            DbCommand.CreateParameter("@LockedToPlanUpgradedFrom", obj.LockedToPlanUpgradedFrom, DbType.String, null);
            DbCommand.CreateParameter("@UpgradeLockAppliedDateTime", obj.UpgradeLockAppliedDateTime, DbType.DateTime, null);
            return DbCommand.Execute("MailAdminWS.AddOrUpdateExchangePfMailbox", CommandType.StoredProcedure);
        }

        /// <summary>
        /// Deletes by the record id, not by the user id that Get takes.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@Id", id, DbType.Int32, ParameterDirection.Input);
            DbCommand.Execute("MailAdminWS.DeleteExchangePfMailbox", CommandType.StoredProcedure);
        }

        public ExchangePfMailbox Get(int userId)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@UserId", userId, DbType.Int32, ParameterDirection.Input);
            return DbCommand.ExecuteModelObject<ExchangePfMailbox>("MailAdminWS.GetExchangePfMailboxByUserId", CommandType.StoredProcedure);
        }

        /// <summary>
        /// The criteria object is ignored and the full set is returned. Parameters are cleared
        /// first, so none left by an earlier call stay on the command.
        /// </summary>
        public EntityCollection<ExchangePfMailbox> List(ExchangePfMailbox creteria)
        {
            DbCommand.Parameters.Clear();
            var selectCollection = DbCommand.ExecuteModelList<ExchangePfMailbox>("MailAdminWS.GetExchangePfMailboxes", CommandType.StoredProcedure);
            return selectCollection;
        }
    }
}
