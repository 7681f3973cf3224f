/*
 * Writes, reads and filters invoice line items through named database routines. Each public method
 * opens its own DbOperation in a using block, builds a DbRoutine, binds the entity's fields as
 * parameters and then either executes the routine or maps the rows it returns. No state is kept
 * between calls, so the methods may be called in any order.
 */
namespace InvoiceItemsRepositories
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
    /// Implements IRepository for InvoiceItems. The database context is handed only to
    /// RepositoryBase, and each method below creates its own DbOperation.
    /// </summary>
    internal class InvoiceItemsRepository : RepositoryBase, IRepository<InvoiceItems>
    {
        public InvoiceItemsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        #region Public Methods

        public int AddOrUpdate(InvoiceItems obj)
        {
            #region DB Operation.

            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ServiceConfigurationRoutines.InsertUpdateInvoiceItems);

                // The parameter is named @InvoiceItemsId while the property is InvoiceItemId; the
                // routine sees only the parameter name.
                dbCommand.AddInParameter("@InvoiceItemsId", DbType.Int32, obj.InvoiceItemId);
                dbCommand.AddInParameter("@Description", DbType.AnsiString, obj.Description);
                dbCommand.AddInParameter("@Quantity", DbType.Int32, obj.Quantity);
                dbCommand.AddInParameter("@UnitPrice", DbType.Decimal, obj.UnitPrice);
                // The amounts are passed exactly as they are held on obj; nothing here derives
                // them from Quantity or UnitPrice.
                dbCommand.AddInParameter("@TotalAmount", DbType.Decimal, obj.TotalAmount);
                dbCommand.AddInParameter("@VatAmount", DbType.Decimal, obj.VatAmount);
                dbCommand.AddInParameter("@NetAmount", DbType.Decimal, obj.NetAmount);
                dbCommand.AddInParameter("@VatAmountBC", DbType.Decimal, obj.VatAmountBC);
                dbCommand.AddInParameter("@NetAmountBC", DbType.Decimal, obj.NetAmountBC);

                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, obj.CreatedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, obj.LastModifiedBy);
                // The output parameter is sized 4, the byte width of an Int32.
                dbCommand.AddOutParameter("@OutputId", DbType.Int32, 4);

                dbOperation.Execute(dbCommand);

                // @OutputId can only be read after Execute has run; To<int> turns its value into
                // the id returned to the caller.
                return dbCommand.GetParameterValue("@OutputId").To<int>();
            }

            #endregion
        }

        public void Delete(int id, int deletedBy)
        {

        }

        /// <summary>
        /// Looks up one item by id through the get routine and maps the result with
        /// Get&lt;InvoiceItems&gt;, which returns before the using block disposes dbOperation.
        /// </summary>
        public InvoiceItems Get(int id)
        {
            #region DB Opertion


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ServiceConfigurationRoutines.GetInvoiceItems);
                dbCommand.AddInParameter("@InvoiceItemsId", DbType.Int32, id);
                return dbOperation.Get<InvoiceItems>(dbCommand);
            }

            #endregion
        }

        /// <summary>
        /// Filters items by binding the same eleven fields as AddOrUpdate, read from creteria. A
        /// null creteria throws NullReferenceException at the first property read.
        /// </summary>
        public EntityCollection<InvoiceItems> List(InvoiceItems creteria)
        {
            #region DB Opertion


            using (var dbOperation = new DbOperation())
            {
                DbRoutine dbCommand = dbOperation.CreateRoutine(ServiceConfigurationRoutines.ListInvoiceItems);

                dbCommand.AddInParameter("@InvoiceItemsId", DbType.Int32, creteria.InvoiceItemId);
                dbCommand.AddInParameter("@Description", DbType.AnsiString, creteria.Description);
                dbCommand.AddInParameter("@Quantity", DbType.Int32, creteria.Quantity);
                dbCommand.AddInParameter("@UnitPrice", DbType.Decimal, creteria.UnitPrice);
                dbCommand.AddInParameter("@TotalAmount", DbType.Decimal, creteria.TotalAmount);
                dbCommand.AddInParameter("@VatAmount", DbType.Decimal, creteria.VatAmount);
                dbCommand.AddInParameter("@NetAmount", DbType.Decimal, creteria.NetAmount);
                dbCommand.AddInParameter("@VatAmountBC", DbType.Decimal, creteria.VatAmountBC);
                dbCommand.AddInParameter("@NetAmountBC", DbType.Decimal, creteria.NetAmountBC);
                dbCommand.AddInParameter("@CreatedBy", DbType.Int32, creteria.CreatedBy);
                dbCommand.AddInParameter("@LastModifiedBy", DbType.Int32, creteria.LastModifiedBy);
                return dbOperation.List<InvoiceItems>(dbCommand);
            }

            #endregion
        }

        #endregion
    }
}
