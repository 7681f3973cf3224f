/*
 * Stores and retrieves trouble tickets through stored procedures, building each command with the
 * RepositoryBase helpers and executing or mapping it there. Saving sends the ticket's description,
 * category, type, status, source, assignee, remarks and attachment name. It returns the id the
 * procedure writes back into @TroubleTicketsId. Deleting records the acting user, and reading or
 * listing maps result rows to TroubleTickets entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Base;
namespace BRARENEX.DAL.Repositories
{
    public class TroubleTicketsRepository : RepositoryBase, IRepository<TroubleTickets>
    {
        public TroubleTicketsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        #region Public Methods
    public int AddOrUpdate(TroubleTickets obj)
        {
            DbCommand command = base.GetStoredProcCommand("usp_InsertUpdateTroubleTickets");

            base.AddInParameter(command, "@TroubleTicketsId", DbType.Int32, obj.TicketId);
            base.AddInParameter(command, "@NotificationDesc", DbType.String, obj.NotificationDesc);
            base.AddInParameter(command, "@CategoryId", DbType.Int32, obj.CategoryId);
            base.AddInParameter(command, "@SubCategoryId", DbType.Int32, obj.SubCategoryId);
            base.AddInParameter(command, "@NotificationType", DbType.Int32, obj.NotificationType);
            base.AddInParameter(command, "@Remarks", DbType.String, obj.Remarks);
            base.AddInParameter(command, "@CreatedBy", DbType.Int32, obj.AddedBy);
            base.AddInParameter(command, "@ModifiedBy", DbType.Int32, obj.ModifiedBy);
            // CreatedByName is sent alongside the numeric CreatedBy id. Both come from the same
            // entity and are not checked against each other here.
            base.AddInParameter(command, "@CreatedByName", DbType.String, obj.CreatedByName);
            base.AddInParameter(command, "@TicketStatusId", DbType.Int32, obj.TicketStatusId);
            base.AddInParameter(command, "@AttachmentFileName", DbType.String, obj.AttachmentFileName);
            base.AddInParameter(command, "@SourceId", DbType.Int32, obj.SourceId);
            base.AddInParameter(command, "@AssignedTo", DbType.Int32, obj.AssignedTo);
            base.AddOutParameter(command, "@ReturnCode", DbType.Int32, int.MaxValue);
            // The id input above is also used as the output; the value read after execution
            // is what the caller gets as the new or updated ticket id.
            command.Parameters["@TroubleTicketsId"].Direction = ParameterDirection.InputOutput;
            base.ExecuteNonQuery(command);
            // Convert.ToInt32 throws InvalidCastException if the procedure leaves the id as
            // DBNull.
            return Convert.ToInt32(GetParameterValue(command, "@TroubleTicketsId"));
        }

        public void Delete(int id, int deletedBy)
        {
            DbCommand command = base.GetStoredProcCommand("usp_DeleteTroubleTickets");

            base.AddInParameter(command, "@Id", DbType.Int32, id);
            base.AddInParameter(command, "@DeletedBy", DbType.Int32, deletedBy);

            base.ExecuteNonQuery(command);
        }


        /// <summary>
        /// Reads one ticket by ticketId and casts the mapped result to TroubleTickets, passing 0 as
        /// the third argument to ExecuteAndMap.
        /// </summary>
        public TroubleTickets Get(int ticketId)
        {
            DbCommand command = base.GetStoredProcCommand("usp_GetTroubleTickets");
            base.AddInParameter(command, "@Id", DbType.Int32, ticketId);
            return (TroubleTickets)base.ExecuteAndMap(command, typeof(TroubleTickets), 0);
        }

        /// <summary>
        /// The criteria ticket and its type are handed to AddInParameters to form the filter, and
        /// all returned rows are mapped into an EntityCollection.
        /// </summary>
        public EntityCollection<TroubleTickets> List(TroubleTickets creteria)
        {
            DbCommand command = base.GetStoredProcCommand("usp_ListTroubleTickets");
            AddInParameters(command, typeof(TroubleTickets), creteria);
            return base.ExecuteAndMapToCollection<TroubleTickets, IEnumerable<TroubleTickets>, EntityCollection<TroubleTickets>>(command);
        }
        #endregion
    }
}
