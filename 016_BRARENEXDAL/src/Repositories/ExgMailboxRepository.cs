/*
 * Persists, reads, deletes and filters mailbox records, each carrying identity, display, quota,
 * protocol-access and permission details. Every method opens its own DbOperation in a using block,
 * builds a DbRoutine from an ExchangeMailDomainRoutines member and binds parameters by name.
 * AddOrUpdate and List bind the same forty-two parameter names, so both lists must be kept in step
 * when a field is added. Get and Delete take only the mailbox id.
 */
namespace BRARENEX.DAL.Repositories
{
    using BRARENEX.Common.Helpers.Extensions;
    using BRARENEX.DAL.Mapper;
    using BRARENEX.DAL.Core.Base;
    using BRARENEX.DAL.Core.Interfaces;
    using BRARENEX.DAL.Entities;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Implements IRepository for the mailbox entity. The context goes only to RepositoryBase, and
    /// the methods open their own DbOperation.
    /// </summary>
    public class ExgMailboxRepository : RepositoryBase, IRepository<BRARENEX.DAL.Entities.ExgMailbox>
    {
        public ExgMailboxRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        #region Public Methods

        public int AddOrUpdate(ExgMailbox obj)
        {
            #region DB Operation.

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.InsertUpdateExgMailbox);

                // Two separate identifiers are bound: the int ExchangeMailboxId here and, next,
                // the Guid MailboxId, which travels as DbType.Guid.
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, obj.ExchangeMailboxId);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, obj.DomainId);
                dbCommand.AddInParameter("@MailboxId", DbType.Guid, obj.MailboxId);
                dbCommand.AddInParameter("@MailboxType", DbType.Int32, obj.MailboxType);
                dbCommand.AddInParameter("@AccountName", DbType.String, obj.AccountName);
                dbCommand.AddInParameter("@Company", DbType.String, obj.Company);
                dbCommand.AddInParameter("@DisplayName", DbType.String, obj.DisplayName);
                dbCommand.AddInParameter("@SimpleDisplayName", DbType.String, obj.SimpleDisplayName);
                dbCommand.AddInParameter("@Notes", DbType.String, obj.Notes);
                dbCommand.AddInParameter("@MailFilter", DbType.String, obj.MailFilter);
                dbCommand.AddInParameter("@Office", DbType.String, obj.Office);
                dbCommand.AddInParameter("@EmailAddress", DbType.String, obj.EmailAddress);
                dbCommand.AddInParameter("@NameLastFirst", DbType.String, obj.NameLastFirst);
                // Plain flags such as QuotaEnabled use DbType.Boolean, while the *Enabled values
                // further down use Int32.
                dbCommand.AddInParameter("@QuotaEnabled", DbType.Boolean, obj.QuotaEnabled);
                // SpaceUsed and ItemCount are Int64, so counts above 2,147,483,647, the Int32
                // maximum, still fit.
                dbCommand.AddInParameter("@SpaceUsed", DbType.Int64, obj.SpaceUsed);
                dbCommand.AddInParameter("@ItemCount", DbType.Int64, obj.ItemCount);
                dbCommand.AddInParameter("@HasArchive", DbType.Boolean, obj.HasArchive);
                dbCommand.AddInParameter("@AccountDisabled", DbType.Boolean, obj.AccountDisabled);
                dbCommand.AddInParameter("@HiddenFromAddressListsEnabled", DbType.Boolean, obj.HiddenFromAddressListsEnabled);
                // ActiveSync, Pop, Imap, OutlookWebApp and Mapi are bound as text, separate from
                // the matching Int32 *Enabled values below.
                dbCommand.AddInParameter("@ActiveSync", DbType.String, obj.ActiveSync);
                dbCommand.AddInParameter("@ForwardingAddress", DbType.String, obj.ForwardingAddress);
                // DeliverToMailboxAndForward is bound as Boolean, while
                // DeliverToMailboxAndForwardEnabled below is Int32, so the entity holds them as
                // two separate values.
                dbCommand.AddInParameter("@DeliverToMailboxAndForward", DbType.Boolean, obj.DeliverToMailboxAndForward);
                dbCommand.AddInParameter("@Pop", DbType.String, obj.Pop);
                dbCommand.AddInParameter("@Imap", DbType.String, obj.Imap);
                dbCommand.AddInParameter("@OutlookWebApp", DbType.String, obj.OutlookWebApp);
                dbCommand.AddInParameter("@Mapi", DbType.String, obj.Mapi);
                // The *Enabled values travel as Int32 numbers, not Boolean, so the routine
                // receives whatever integer the entity holds rather than a true or false value.
                dbCommand.AddInParameter("@ActiveSyncEnabled", DbType.Int32, obj.ActiveSyncEnabled);
                dbCommand.AddInParameter("@ForwardingAddressEnabled", DbType.Int32, obj.ForwardingAddressEnabled);
                dbCommand.AddInParameter("@DeliverToMailboxAndForwardEnabled", DbType.Int32, obj.DeliverToMailboxAndForwardEnabled);
                dbCommand.AddInParameter("@PopEnabled", DbType.Int32, obj.PopEnabled);
                dbCommand.AddInParameter("@ImapEnabled", DbType.Int32, obj.ImapEnabled);
                dbCommand.AddInParameter("@OutlookWebAppEnabled", DbType.Int32, obj.OutlookWebAppEnabled);
                dbCommand.AddInParameter("@MapiEnabled", DbType.Int32, obj.MapiEnabled);
                dbCommand.AddInParameter("@MigrationEnabled", DbType.Int32, obj.MigrationEnabled);
                // The permission fields are strings, except @SendOnBehalfToPermission, which is
                // Int32.
                dbCommand.AddInParameter("@SendAsPermission", DbType.String, obj.SendAsPermission);
                dbCommand.AddInParameter("@SendOnBehalfPermission", DbType.String, obj.SendOnBehalfPermission);
                dbCommand.AddInParameter("@SendOnBehalfToPermission", DbType.Int32, obj.SendOnBehalfToPermission);
                // The parameter name and the property name here are not the same string. The
                // parameter name must stay exactly as written for the routine to bind it.
                dbCommand.AddInParameter("@FullAccessPermissisons", DbType.String, obj.FullAccessPermisissons);
                // LastAdmin and LastAdminActionPerformed are stored as given; nothing in this
                // method fills them in.
                dbCommand.AddInParameter("@LastAdmin", DbType.String, obj.LastAdmin);
                dbCommand.AddInParameter("@LastAdminActionPerformed", DbType.String, obj.LastAdminActionPerformed);

                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, obj.CreatedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, obj.LastModifiedBy);
                // Sized 4 for one Int32 and read back only after Execute.
                dbCommand.AddOutParameter("@OutputId", DbType.Int32, 4);

                dbOperation.Execute(dbCommand);

                // To<int> turns the @OutputId value into the int returned to the caller. It must
                // come after Execute, because the routine sets the value only when it runs.
                return dbCommand.GetParameterValue("@OutputId").To<int>();
            }

            #endregion
        }

        public void Delete(int id, int deletedBy)
        {
            #region DB Opertion


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.ExgMailbox);
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, id);
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, deletedBy);
                dbOperation.Execute(dbCommand);

            }

            #endregion
        }

        /// <summary>
        /// Fetches one mailbox by ExchangeMailboxId and returns what Get&lt;ExgMailbox&gt; maps
        /// from the routine's result, which it gets before dbOperation is disposed.
        /// </summary>
        public ExgMailbox Get(int id)
        {
            #region DB Opertion


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.GetExgMailbox);
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, id);
                return dbOperation.Get<ExgMailbox>(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Binds the same forty-two parameter names as AddOrUpdate, read from creteria, and returns
        /// the mapped collection from the list routine. A null creteria throws
        /// NullReferenceException at the first property read.
        /// </summary>
        public EntityCollection<ExgMailbox> List(ExgMailbox creteria)
        {
            #region DB Opertion


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.ListExgMailbox);
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, creteria.ExchangeMailboxId);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, creteria.DomainId);
                // MailboxId is a Guid, so it is bound with DbType.Guid rather than as text.
                dbCommand.AddInParameter("@MailboxId", DbType.Guid, creteria.MailboxId);
                dbCommand.AddInParameter("@MailboxType", DbType.String, creteria.MailboxType);
                dbCommand.AddInParameter("@AccountName", DbType.String, creteria.AccountName);
                dbCommand.AddInParameter("@Company", DbType.String, creteria.Company);
                dbCommand.AddInParameter("@DisplayName", DbType.String, creteria.DisplayName);
                dbCommand.AddInParameter("@SimpleDisplayName", DbType.String, creteria.SimpleDisplayName);
                dbCommand.AddInParameter("@Notes", DbType.String, creteria.Notes);
                dbCommand.AddInParameter("@MailFilter", DbType.String, creteria.MailFilter);
                dbCommand.AddInParameter("@Office", DbType.String, creteria.Office);
                dbCommand.AddInParameter("@EmailAddress", DbType.String, creteria.EmailAddress);
                dbCommand.AddInParameter("@NameLastFirst", DbType.String, creteria.NameLastFirst);
                dbCommand.AddInParameter("@QuotaEnabled", DbType.Boolean, creteria.QuotaEnabled);
                dbCommand.AddInParameter("@SpaceUsed", DbType.Int64, creteria.SpaceUsed);
                dbCommand.AddInParameter("@ItemCount", DbType.Int64, creteria.ItemCount);
                dbCommand.AddInParameter("@HasArchive", DbType.Boolean, creteria.HasArchive);
                dbCommand.AddInParameter("@AccountDisabled", DbType.Boolean, creteria.AccountDisabled);
                dbCommand.AddInParameter("@HiddenFromAddressListsEnabled", DbType.Boolean, creteria.HiddenFromAddressListsEnabled);
                dbCommand.AddInParameter("@ActiveSync", DbType.String, creteria.ActiveSync);
                dbCommand.AddInParameter("@ForwardingAddress", DbType.String, creteria.ForwardingAddress);
                dbCommand.AddInParameter("@DeliverToMailboxAndForward", DbType.Boolean, creteria.DeliverToMailboxAndForward);
                dbCommand.AddInParameter("@Pop", DbType.String, creteria.Pop);
                dbCommand.AddInParameter("@Imap", DbType.String, creteria.Imap);
                dbCommand.AddInParameter("@OutlookWebApp", DbType.String, creteria.OutlookWebApp);
                dbCommand.AddInParameter("@Mapi", DbType.String, creteria.Mapi);
                dbCommand.AddInParameter("@ActiveSyncEnabled", DbType.Int32, creteria.ActiveSyncEnabled);
                dbCommand.AddInParameter("@ForwardingAddressEnabled", DbType.Int32, creteria.ForwardingAddressEnabled);
                dbCommand.AddInParameter("@DeliverToMailboxAndForwardEnabled", DbType.Int32, creteria.DeliverToMailboxAndForwardEnabled);
                dbCommand.AddInParameter("@PopEnabled", DbType.Int32, creteria.PopEnabled);
                dbCommand.AddInParameter("@ImapEnabled", DbType.Int32, creteria.ImapEnabled);
                dbCommand.AddInParameter("@OutlookWebAppEnabled", DbType.Int32, creteria.OutlookWebAppEnabled);
                dbCommand.AddInParameter("@MapiEnabled", DbType.Int32, creteria.MapiEnabled);
                dbCommand.AddInParameter("@MigrationEnabled", DbType.Int32, creteria.MigrationEnabled);
                dbCommand.AddInParameter("@SendAsPermission", DbType.String, creteria.SendAsPermission);
                dbCommand.AddInParameter("@SendOnBehalfPermission", DbType.String, creteria.SendOnBehalfPermission);
                dbCommand.AddInParameter("@SendOnBehalfToPermission", DbType.Int32, creteria.SendOnBehalfToPermission);
                dbCommand.AddInParameter("@FullAccessPermissisons", DbType.String, creteria.FullAccessPermisissons);
                dbCommand.AddInParameter("@LastAdmin", DbType.String, creteria.LastAdmin);
                dbCommand.AddInParameter("@LastAdminActionPerformed", DbType.String, creteria.LastAdminActionPerformed);
                // Unlike the domain and binding list methods, this one also sends the creator and
                // modifier ids.
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, creteria.CreatedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, creteria.LastModifiedBy);
                return dbOperation.List<ExgMailbox>(dbCommand);

            }
            #endregion
        }

        #endregion
    }
}
