/*
 * Carries one support ticket together with list paging and sorting values. MapData pulls
 * twenty-three named columns from a DataRow, so any result set passed to it must supply each of
 * them, including SortOrder, SortBy, CurrentPage, PageSize and TotalResponses. Nulls become
 * int.MinValue, DateTime.MinValue, false or an empty string, depending on the type. MapData never
 * assigns the ten properties declared after TotalResponses.
 */
using System;
using System.Data;
using System.ComponentModel;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class TroubleTickets : BusinessBaseObject
	{

		public int TicketId
		{
			get;
			set;
		}

		public string TicketNumber
		{
			get;
			set;
		}

		public int FromUserId
		{
			get;
			set;
		}

		public int ToUserId
		{
			get;
			set;
		}

		public int UserId
		{
			get;
			set;
		}

		public string Subject
		{
			get;
			set;
		}

		public string Details
		{
			get;
			set;
		}

		public string TicketStatus
		{
			get;
			set;
		}

		public string Category
		{
			get;
			set;
		}

		public string Priority
		{
			get;
			set;
		}

		public DateTime IssueDate
		{
			get;
			set;
		}

		public DateTime DateModified
		{
			get;
			set;
		}

		public int TicketAttachments
		{
			get;
			set;
		}

		public bool SendEmail
		{
			get;
			set;
		}

		public string ClientName
		{
			get;
			set;
		}

		public string Flag
		{
			get;
			set;
		}

		public int AddedBy
		{
			get;
			set;
		}

		public int ModifiedBy
		{
			get;
			set;
		}

		/// <summary>
		/// SortOrder, SortBy, CurrentPage and PageSize are read from the row like the ticket
		/// columns. A null page number or page size becomes int.MinValue, not a usable default.
		/// </summary>
		public string SortOrder
		{
			get;
			set;
		}

		public string SortBy
		{
			get;
			set;
		}

		public int CurrentPage
		{
			get;
			set;
		}

		public int PageSize
		{
			get;
			set;
		}

		public int TotalResponses
		{
			get;
			set;
		}
        /// <summary>
        /// After MapData, a ticket whose row has TicketStatus and Category text still has
        /// TicketStatusId 0 and CategoryId 0, because these ids are not mapped from those columns.
        /// </summary>
        public int AssignedTo { get; set; }
        public string AttachmentFileName { get; set; }
        public int CategoryId { get; set; }
        public string CreatedByName { get; set; }
        public string NotificationDesc { get; set; }
        public int NotificationType { get; set; }
        public string Remarks { get; set; }
        public int SourceId { get; set; }
        public int SubCategoryId { get; set; }
        public int TicketStatusId { get; set; }


        public override bool MapData(DataRow row)
            {

                // For example, a row with TicketId 57 and a null ToUserId gives TicketId 57 and
                // ToUserId int.MinValue (-2147483648), not 0.
                TicketId = !Convert.IsDBNull(row["TicketId"]) ? Convert.ToInt32(row["TicketId"]) : int.MinValue;
                TicketNumber = (row["TicketNumber"]).ToString();
                FromUserId = !Convert.IsDBNull(row["FromUserId"]) ? Convert.ToInt32(row["FromUserId"]) : int.MinValue;
                ToUserId = !Convert.IsDBNull(row["ToUserId"]) ? Convert.ToInt32(row["ToUserId"]) : int.MinValue;
                UserId = !Convert.IsDBNull(row["UserId"]) ? Convert.ToInt32(row["UserId"]) : int.MinValue;
                Subject = (row["Subject"]).ToString();
                Details = (row["Details"]).ToString();
                TicketStatus = (row["TicketStatus"]).ToString();
                Category = (row["Category"]).ToString();
                Priority = (row["Priority"]).ToString();
                IssueDate = !Convert.IsDBNull(row["IssueDate"]) ? Convert.ToDateTime(row["IssueDate"]) : DateTime.MinValue;
                DateModified = !Convert.IsDBNull(row["DateModified"]) ? Convert.ToDateTime(row["DateModified"]) : DateTime.MinValue;
                // TicketAttachments is an integer count, not a collection. A null count maps to
                // int.MinValue, so check for that before adding to it or displaying it.
                TicketAttachments = !Convert.IsDBNull(row["TicketAttachments"]) ? Convert.ToInt32(row["TicketAttachments"]) : int.MinValue;
                // SendEmail is false both when the column is null and when it holds false, and the
                // two cases cannot be told apart after mapping.
                SendEmail = row["SendEmail"] != DBNull.Value && Convert.ToBoolean(row["SendEmail"]);
                ClientName = (row["ClientName"]).ToString();
                Flag = (row["Flag"]).ToString();
                AddedBy = !Convert.IsDBNull(row["AddedBy"]) ? Convert.ToInt32(row["AddedBy"]) : int.MinValue;
                ModifiedBy = !Convert.IsDBNull(row["ModifiedBy"]) ? Convert.ToInt32(row["ModifiedBy"]) : int.MinValue;
                SortOrder = (row["SortOrder"]).ToString();
                SortBy = (row["SortBy"]).ToString();
                CurrentPage = !Convert.IsDBNull(row["CurrentPage"]) ? Convert.ToInt32(row["CurrentPage"]) : int.MinValue;
                PageSize = !Convert.IsDBNull(row["PageSize"]) ? Convert.ToInt32(row["PageSize"]) : int.MinValue;
                TotalResponses = !Convert.IsDBNull(row["TotalResponses"]) ? Convert.ToInt32(row["TotalResponses"]) : int.MinValue;

                
                // The method always returns true. A missing column or a value that cannot be
                // converted shows up as an exception from the indexer or from Convert, not as a
                // false return.
                return true;
            }

    }
}
