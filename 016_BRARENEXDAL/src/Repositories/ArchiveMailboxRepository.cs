/*
 * Reads and writes archive mailbox records through stored procedures, each named by the
 * description of a DBKeysEnum value. Each method creates its own DALAgent in a using block, so the
 * agent is disposed when that call ends. AddOrUpdate sends every mailbox field as a typed
 * parameter and returns the procedure's return value. Get and List copy the same columns back into
 * ArchiveMailbox objects inside ExecuteSPReader callbacks, so a field added to the write side must
 * also be added to both readers.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using System.Collections.Generic;
using System.Data;
using BRARENEX.Common.Arguments;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Helpers;
using EntityBase = BRARENEX.DAL.Core.Base.BusinessBaseObject;

namespace BRARENEX.DAL.Repositories
{
    public class ArchiveMailboxRepository : RepositoryBase, IRepository<ArchiveMailbox>
    {
        /// <summary>
        /// The context is only forwarded to RepositoryBase; the methods below open a new DALAgent
        /// for their work rather than taking one from it.
        /// </summary>
        public ArchiveMailboxRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Writes one mailbox in a single procedure call and returns that procedure's return value,
        /// not the Id parameter. Id is InputOutput, so ArchiveMailboxId is sent in and the
        /// procedure may pass a value back through it. AddedBy and ModifiedBy are sent under the
        /// names CreatedBy and LastUpdatedBy, so a rename on either side has to keep this mapping.
        /// </summary>
        public int AddOrUpdate(ArchiveMailbox obj)
        {
            int result;
            using (DALAgent dalAgent = new DALAgent())
            {
                result = (int)dalAgent.ExecuteSPReturnValue(DBKeysEnum.HCDALSpMSSQLArchiveMailboxAddOrUpdate.ToDescriptionString(), new IDalParameter[]
                {
                        dalAgent.CreateParameter("Id", obj.ArchiveMailboxId, DbType.Int32, 4, ParameterDirection.InputOutput),
                        dalAgent.CreateParameter("AccountId", obj.AccountId, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("Address", obj.Address, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("MailboxSizeInBytes", obj.MailboxSizeInBytes, DbType.Int64, 4, ParameterDirection.Input),
                        dalAgent.CreateParameter("ItemCount", obj.ItemCount, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("IsActive", obj.IsActive, DbType.Boolean, 4, ParameterDirection.Input),
                        dalAgent.CreateParameter("Domain", obj.Domain, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("PhysicalDataVolume", obj.PhysicalDataVolume, DbType.Int64, 4, ParameterDirection.Input),
                        dalAgent.CreateParameter("Company", obj.Company, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("State", obj.State, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("Office", obj.Office, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("Data", obj.Data, DbType.String, 128, ParameterDirection.Input),
                        dalAgent.CreateParameter("CreatedBy", obj.AddedBy, DbType.Int32, 4, ParameterDirection.Input),
                        dalAgent.CreateParameter("LastUpdatedBy", obj.ModifiedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
            return result;
        }

        /// <summary>
        /// Sends the id together with deletedBy to the delete procedure and returns nothing, so
        /// this method does not tell the caller whether any row matched.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
            using (DALAgent dalAgent = new DALAgent())
            {
                dalAgent.ExecuteSP(DBKeysEnum.HCDALSpMSSQLArchiveMailboxDelete.ToDescriptionString(), new IDalParameter[]
                {
                        dalAgent.CreateParameter("Id", id, DbType.Int32, 4, ParameterDirection.Input),
                        dalAgent.CreateParameter("DeletedBy", deletedBy, DbType.Int32, 4, ParameterDirection.Input)
                });
            }
        }

        /// <summary>
        /// Reads one mailbox. The callback calls Read once, so only the first row is used and any
        /// later rows are ignored. If no row comes back, the method returns the placeholder
        /// ArchiveMailbox created below, not null, and callers must check its fields to spot a
        /// miss.
        /// </summary>
        public ArchiveMailbox Get(int id)
        {
            ArchiveMailbox result;
            using (DALAgent dalAgent = new DALAgent())
            {
                ArchiveMailbox mailbox = new ArchiveMailbox();
                // The callback reassigns the captured mailbox, and that local is read after
                // ExecuteSPReader returns, so the result depends on the callback running before
                // that call returns. Here the DBKeysEnum value goes to CB, while the write methods
                // pass the description string directly.
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    if (reader.Read())
                    {
                        // Init builds a new entity from the current row and replaces the
                        // placeholder. The lines after it copy the mailbox columns by name, so
                        // each name must match a column the procedure returns.
                        mailbox = Helper.ObjRef.Init<EntityBase, ArchiveMailbox>(reader);
                        mailbox.AccountId = reader.Field("AccountId");
                        mailbox.Address = reader.Field("Address");
                        // These columns are read as long, matching how they are written, as Int64.
                        mailbox.MailboxSizeInBytes = reader.Field<long>("MailboxSizeInBytes");
                        mailbox.ItemCount = reader.Field("ItemCount");
                        mailbox.IsActive = reader.Field<bool>("IsActive");
                        mailbox.Domain = reader.Field("Domain");
                        mailbox.PhysicalDataVolume = reader.Field<long>("PhysicalDataVolume");
                        mailbox.Company = reader.Field("Company");
                        mailbox.State = reader.Field("State");
                        mailbox.Office = reader.Field("Office");
                        mailbox.Data = reader.Field("Data");
                    }
                }, DBKeysEnum.HCDALSpMSSQLArchiveMailboxGet), new IDalParameter[]
                {
                        dalAgent.CreateParameter("@Id", id, DbType.Int32, 4, ParameterDirection.Input)
                });
                result = mailbox;
            }
            return result;
        }

        /// <summary>
        /// Collects one ArchiveMailbox per row that the list procedure returns and sends it no
        /// parameters. The collection is created before the call, so when there are no rows the
        /// caller gets an empty collection, not null.
        /// </summary>
        public EntityCollection<ArchiveMailbox> List(ArchiveMailbox creteria)
        {
            EntityCollection<ArchiveMailbox> result;
            using (DALAgent dalAgent = new DALAgent())
            {
                EntityCollection<ArchiveMailbox> list = new EntityCollection<ArchiveMailbox>();
                dalAgent.ExecuteSPReader(this.CB(delegate (IDataReader reader)
                {
                    while (reader.Read())
                    {
                        // A new instance is made for each row. Reusing one object would leave
                        // every collection entry pointing at the same object, holding the last
                        // row's values.
                        var mailbox = Helper.ObjRef.Init<EntityBase, ArchiveMailbox>(reader);
                        mailbox.AccountId = reader.Field("AccountId");
                        mailbox.Address = reader.Field("Address");
                        // Same long reads as in Get.
                        mailbox.MailboxSizeInBytes = reader.Field<long>("MailboxSizeInBytes");
                        mailbox.ItemCount = reader.Field("ItemCount");
                        mailbox.IsActive = reader.Field<bool>("IsActive");
                        mailbox.Domain = reader.Field("Domain");
                        mailbox.PhysicalDataVolume = reader.Field<long>("PhysicalDataVolume");
                        mailbox.Company = reader.Field("Company");
                        mailbox.State = reader.Field("State");
                        mailbox.Office = reader.Field("Office");
                        mailbox.Data = reader.Field("Data");
                        list.Add(mailbox);
                    }
                }, DBKeysEnum.HCDALSpMSSQLArchiveMailboxList), new IDalParameter[0]);
                result = list;
            }
            return result;
        }
    }
}
