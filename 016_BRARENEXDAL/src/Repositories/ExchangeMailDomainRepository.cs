/*
 * Stores, reads, deletes and filters mail domain records through named database routines. Each
 * method opens a fresh DbOperation in a using block, binds parameters to a DbRoutine and then
 * either executes it or maps its result. Nothing is shared between calls, so they can run in any
 * order.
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

    public class ExchangeMailDomainRepository : RepositoryBase, IRepository<ExchangeMailDomain>
    {
        public ExchangeMailDomainRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        #region Public Methods

        public int AddOrUpdate(ExchangeMailDomain obj)
        {
            #region DB Operation.

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.InsertUpdateExchangeMailboxDomain);
                // Property names differ from parameter names here: MailDomainId goes to @DomainId
                // and MailDomain goes to @DomainName.
                dbCommand.AddInParameter("@DomainId", DbType.Int32, obj.MailDomainId);
                dbCommand.AddInParameter("@DomainName", DbType.String, obj.MailDomain);
                // IsPrimary is bound as Boolean; the text fields use DbType.String, which carries
                // Unicode text.
                dbCommand.AddInParameter("@DomainIsPrimary", DbType.Boolean, obj.IsPrimary);
                dbCommand.AddInParameter("@DomainPrimaryName", DbType.String, obj.DomainPrimaryName);
                dbCommand.AddInParameter("@DomainEnabledBy", DbType.String, obj.DomainEnabledBy);
                dbCommand.AddInParameter("@LoginUserName", DbType.String, obj.LoginUserName);
                dbCommand.AddInParameter("@LoginUserPassword", DbType.String, obj.LoginUserPassword);
                dbCommand.AddInParameter("@DomainMxRecord", DbType.String, obj.DomainMxRecord);

                // AddedBy and ModifiedBy on the entity map to @CreatedBy and @LastModifiedBy.
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, obj.AddedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, obj.ModifiedBy);
                // Sized 4 to hold one Int32; its value only means something after Execute returns.
                dbCommand.AddOutParameter("@OutputId", DbType.Int32, 4);

                dbOperation.Execute(dbCommand);

                return dbCommand.GetParameterValue("@OutputId").To<int>();
            }

            #endregion
        }

        public void Delete(int id, int deletedBy)
        {
            #region DB Operation

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.ExchangeMailboxDomain);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, id);
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, deletedBy);
                dbOperation.Execute(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Fetches one domain by id and returns what Get&lt;ExchangeMailDomain&gt; maps from the
        /// routine's result.
        /// </summary>
        public ExchangeMailDomain Get(int id)
        {
            #region DB Operation

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.GetExchangeMailboxDomain);

                dbCommand.AddInParameter("@DomainId", DbType.Int32, id);

                return dbOperation.Get<ExchangeMailDomain>(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Binds the same eight domain fields as AddOrUpdate but not the creator or modifier ids,
        /// and returns the mapped collection. creteria must not be null.
        /// </summary>
        public EntityCollection<ExchangeMailDomain> List(ExchangeMailDomain creteria)
        {
            #region DB Opertion

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.ListExchangeMailboxDomain);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, creteria.MailDomainId);
                dbCommand.AddInParameter("@DomainName", DbType.String, creteria.MailDomain);
                dbCommand.AddInParameter("@DomainIsPrimary", DbType.Boolean, creteria.IsPrimary);
                dbCommand.AddInParameter("@DomainPrimaryName", DbType.String, creteria.DomainPrimaryName);
                dbCommand.AddInParameter("@DomainEnabledBy", DbType.String, creteria.DomainEnabledBy);
                dbCommand.AddInParameter("@LoginUserName", DbType.String, creteria.LoginUserName);
                dbCommand.AddInParameter("@LoginUserPassword", DbType.String, creteria.LoginUserPassword);
                dbCommand.AddInParameter("@DomainMxRecord", DbType.String, creteria.DomainMxRecord);
                return dbOperation.List<ExchangeMailDomain>(dbCommand);
            }

            #endregion
        }

        #endregion
    }
}
