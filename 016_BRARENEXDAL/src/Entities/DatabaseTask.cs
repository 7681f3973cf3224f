/*
 * Holds one database task as a settable object. The seven-argument constructor fills it from
 * procedure results and turns the text user ids into numbers through ToUserId. The parameterless
 * constructor leaves every property at its default for callers to set.
 */
#region Namespace

using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

#endregion

namespace BRARENEX.DAL.Entities
{
    public class DatabaseTask : BusinessBaseObject
    {
        public DatabaseTask()
        {
        }

        /// <summary>
        /// From a row of the procedures, which return the user ids as text; empty text is no user (0).
        /// </summary>
        public DatabaseTask(int id, int dbId, DateTime createOn, string createdBy, DateTime updatedOn, string updatedBy, int statusId)
        {
            DatabaseTaskId = id;
            DbId = dbId;
            CreateOn = createOn;
            // Null or empty created-by text gives AddedBy 0. This constructor fills DbId, CreateOn
            // and UpdatedOn, not DatabaseId, DateAdded or DateModified.
            AddedBy = ToUserId(createdBy);
            UpdatedOn = updatedOn;
            ModifiedBy = ToUserId(updatedBy);
            StatusId = statusId;
        }

        private static int ToUserId(string userId)
        {
            // For example, "12" gives 12 and "" gives 0. int.Parse throws FormatException for
            // "abc" and OverflowException for text beyond int range.
            return string.IsNullOrEmpty(userId) ? 0 : int.Parse(userId);
        }

        public int DatabaseTaskId { get; set; }
        public int DatabaseId { get; set; }
        public string TaskName { get; set; }
        public string TaskStatus { get; set; }
        public string DatabaseFilePath { get; set; }
        public int SourceServerId { get; set; }
        public int TargetServerId { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime DateModified { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public string Flag { get; set; }
        public int RetryCount { get; set; }
        public string ErrorReason { get; set; }
        public DateTime CreateOn { get; set; }
        public int DbId { get; set; }
        public int StatusId { get; set; }
        public DateTime UpdatedOn { get; set; }

        public override bool MapData(DataRow row)
        {

            return true;
        }
    }
}
