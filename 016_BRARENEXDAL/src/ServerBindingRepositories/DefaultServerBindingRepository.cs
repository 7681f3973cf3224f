/*
 * Stores, reads, deletes and filters records that hold a domain id, an org unit id and a mailbox
 * id under one binding id. Each method opens its own DbOperation in a using block, binds
 * parameters to a DbRoutine from ExchangeMailDomainRoutines and then either executes it or maps
 * its result. No state is kept between calls.
 */
namespace ServerBindingRepositories
{
    using BRARENEX.Common.Helpers.Extensions;
    using BRARENEX.DAL.Mapper;
    using BRARENEX.DAL.Core.Base;
    using BRARENEX.DAL.Core.Interfaces;
    using BRARENEX.DAL.Entities;
    using BRARENEX.DAL.Repositories;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Implements IRepository for DefaultServerBinding; the context passed in goes only to
    /// RepositoryBase.
    /// </summary>
    internal class DefaultServerBindingRepository : RepositoryBase, IRepository<DefaultServerBinding>
    {
        public DefaultServerBindingRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        #region Public Methods

        public int AddOrUpdate(DefaultServerBinding obj)
        {
            #region DB OPERATION

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.InsertUpdateDefaultServerBinding);
                dbCommand.AddInParameter("@DefaultServerBindingId", DbType.Int32, obj.DefaultServerBindingId);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, obj.DomainId);
                dbCommand.AddInParameter("@OrgUnitId", DbType.Int32, obj.OrgUnitId);
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, obj.ExchangeMailboxId);

                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, obj.CreatedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, obj.LastModifiedBy);
                // Sized 4 for one Int32; its value is read only after Execute.
                dbCommand.AddOutParameter("@OutputId", DbType.Int32, 4);

                dbOperation.Execute(dbCommand);

                return dbCommand.GetParameterValue("@OutputId").To<int>();
            }

            #endregion
        }

        public void Delete(int id, int deletedBy)
        {
            #region DB OPERATION


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.DefaultServerBinding);
                dbCommand.AddInParameter("@DefaultServerBindingId", DbType.Int32, id);
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, deletedBy);

                dbOperation.Execute(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Returns the single binding that Get&lt;DefaultServerBinding&gt; maps from the routine's
        /// result for the given id.
        /// </summary>
        public DefaultServerBinding Get(int id)
        {
            #region DB OPERATION

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.GetDefaultServerBinding);
                dbCommand.AddInParameter("@DefaultServerBindingId", DbType.Int32, id);

                return dbOperation.Get<DefaultServerBinding>(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Filters by the four id fields only, without the creator or modifier ids. creteria must
        /// not be null, since each field is read from it.
        /// </summary>
        public EntityCollection<DefaultServerBinding> List(DefaultServerBinding creteria)
        {
            #region DB OPERATION

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ExchangeMailDomainRoutines.ListDefaultServerBinding);
                dbCommand.AddInParameter("@DefaultServerBindingId", DbType.Int32, creteria.DefaultServerBindingId);
                dbCommand.AddInParameter("@DomainId", DbType.Int32, creteria.DomainId);
                dbCommand.AddInParameter("@OrgUnitId", DbType.Int32, creteria.OrgUnitId);
                dbCommand.AddInParameter("@ExchangeMailboxId", DbType.Int32, creteria.ExchangeMailboxId);

                return dbOperation.List<DefaultServerBinding>(dbCommand);
            }

            #endregion
        }

        #endregion
    }
}
