/*
 * Reads and writes O365Subscription records through MailAdminWS stored procedures, using the
 * DbCommand inherited from RepositoryBase that every method shares. Each method first clears that
 * command's parameters, then binds its own and runs exactly one procedure, so repeated calls on
 * the same command do not carry earlier parameters along. Saving goes through a single
 * add-or-update procedure. Reads map result rows back into entities through ExecuteModelObject and
 * ExecuteModelList. Wherever a key is sent, the subscription's integer key is sent as
 * @SubscriptionId.
 */
using System.Data;
using System;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Interfaces;

namespace O365SubscriptionRepositories
{
    internal class O365SubscriptionRepository : RepositoryBase, IRepository<O365Subscription>
    {
        /// <summary>
        /// The context goes to RepositoryBase; DbCommand, used by every method below, is inherited
        /// from that base class.
        /// </summary>
        public O365SubscriptionRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Sends the whole entity, key included, to one add-or-update procedure and returns the int
        /// that Execute yields, so the choice between insert and update is not made here. Counters
        /// and the policy go as Int32, flags as Boolean, dates as DateTime and text as String.
        /// </summary>
        public int AddOrUpdate(O365Subscription e)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@SubscriptionId", e.O365SubscriptionId, DbType.Int32, null);
            DbCommand.CreateParameter("@VerPerm", e.VerPerm, DbType.Int32, null);
            DbCommand.CreateParameter("@IsActive", e.IsActive, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@IsPendingAdd", e.IsPendingAdd, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@IsReadyForMail", e.IsReadyForMail, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@IsPendingRemove", e.IsPendingRemove, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@IsDeleted", e.IsDeleted, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@IsOnHold", e.IsOnHold, DbType.Boolean, ParameterDirection.Input);
            DbCommand.CreateParameter("@BroughtForwardMegabytes", e.BroughtForwardMegabytes, DbType.Int32, null);
            DbCommand.CreateParameter("@CarriedForwardMegabytes", e.CarriedForwardMegabytes, DbType.Int32, null);
            DbCommand.CreateParameter("@OveragePolicy", e.OveragePolicy, DbType.Int32, null);
            DbCommand.CreateParameter("@CeilingSendReceiveKilobytes", e.CeilingSendReceiveKilobytes, DbType.Int32, null);
            DbCommand.CreateParameter("@BonusesAvailableMegabytes", e.BonusesAvailableMegabytes, DbType.Int32, null);
            DbCommand.CreateParameter("@SendReceiveMegabytesPerUser", e.SendReceiveMegabytesPerUser, DbType.Int32, null);
            DbCommand.CreateParameter("@StartDate", e.StartDate, DbType.DateTime);
            DbCommand.CreateParameter("@EndDate", e.EndDate, DbType.DateTime);
            // From here on, each string parameter gets an integer fourth argument instead of null
            // or a direction, from 32 to 128 depending on the field.
            DbCommand.CreateParameter("@O365PlanName", e.O365PlanName, DbType.String, 128);
            DbCommand.CreateParameter("@OnMicrosoftUrl", e.OnMicrosoftUrl, DbType.String, 128);
            DbCommand.CreateParameter("@OperationsOrganization", e.OperationsOrganization, DbType.String, 64);
            DbCommand.CreateParameter("@OperationsEmailAddress", e.OperationsEmailAddress, DbType.String, 64);
            DbCommand.CreateParameter("@OperationsPhone", e.OperationsPhone, DbType.String, 32);
            DbCommand.CreateParameter("@OperationsUrl", e.OperationsUrl, DbType.String, 128);
            DbCommand.CreateParameter("@O365Identifier", e.O365Identifier, DbType.String, 64);
            DbCommand.CreateParameter("@DataSourceCode", e.DataSourceCode, DbType.String, 64);
            DbCommand.CreateParameter("@MailAdminServer", e.MailAdminServer, DbType.String, 64);
            DbCommand.CreateParameter("@MailAdminDatabaseName", e.MailAdminDatabaseName, DbType.String, 128);
            return DbCommand.Execute("MailAdminWS.AddOrUpdateO365Subscription", CommandType.StoredProcedure);
        }

        public void Delete(int e, int i)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@SubscriptionId", e, DbType.Int32, ParameterDirection.Input);
            DbCommand.Execute("MailAdminWS.DeleteO365Subscription", CommandType.StoredProcedure);
        }

        public O365Subscription Get(int e)
        {
            DbCommand.Parameters.Clear();
            DbCommand.CreateParameter("@SubscriptionId", e, DbType.Int32, ParameterDirection.Input);
            return DbCommand.ExecuteModelObject<O365Subscription>("MailAdminWS.GetO365Subscription", CommandType.StoredProcedure);
        }

        /// <summary>
        /// No parameters are bound after the clear, so the procedure runs without a filter, and
        /// ExecuteModelList maps every returned row into the collection.
        /// </summary>
        public EntityCollection<O365Subscription> List(O365Subscription e)
        {
            DbCommand.Parameters.Clear();
            return DbCommand.ExecuteModelList<O365Subscription>("MailAdminWS.GetO365Subscriptions", CommandType.StoredProcedure);
        }
    }
}
