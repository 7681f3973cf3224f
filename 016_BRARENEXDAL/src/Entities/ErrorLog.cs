/*
 * Describes one logged exception (source, method, inputs, messages, type, stack trace, user and
 * time) and also carries sort and paging settings plus audit fields in the same object. It can be
 * built empty and filled by setters, or built from a data record through the inherited MapRecord.
 * The DataRow override reads nothing, so only the record constructor fills properties from query
 * results.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class ErrorLog : BusinessBaseObject
    {
        public ErrorLog()
        {
        }

        /// <summary>
        /// Filled from a row a procedure returned, column by column.
        /// </summary>
        public ErrorLog(IDataRecord record)
        {
            // Runs during construction, so any property the caller sets afterwards overrides what
            // the record supplied.
            MapRecord(record);
        }

        private int _ErrorLogId;

        public int ErrorLogId {
            get { return _ErrorLogId; }
            set { _ErrorLogId = value; }
        }
        private int _UserId;

        public int UserId {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private String _IncidentId;

        public String IncidentId {
            get { return _IncidentId; }
            set { _IncidentId = value; }
        }
        private String _SourceName;

        public String SourceName {
            get { return _SourceName; }
            set { _SourceName = value; }
        }
        private String _MethodName;

        public String MethodName {
            get { return _MethodName; }
            set { _MethodName = value; }
        }
        private String _InputParams;

        public String InputParams {
            get { return _InputParams; }
            set { _InputParams = value; }
        }
        private String _ExceptionMsg;

        public String ExceptionMsg {
            get { return _ExceptionMsg; }
            set { _ExceptionMsg = value; }
        }
        private String _InnerExceptionMsg;

        public String InnerExceptionMsg {
            get { return _InnerExceptionMsg; }
            set { _InnerExceptionMsg = value; }
        }
        private String _ExceptionType;

        public String ExceptionType {
            get { return _ExceptionType; }
            set { _ExceptionType = value; }
        }
        private String _StackTrace;

        public String StackTrace {
            get { return _StackTrace; }
            set { _StackTrace = value; }
        }
        /// <summary>
        /// Not nullable: if never set it holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _DateAdded;

        public DateTime DateAdded {
            get { return _DateAdded; }
            set { _DateAdded = value; }
        }
        private String _UserName;

        public String UserName {
            get { return _UserName; }
            set { _UserName = value; }
        }
        
        /// <summary>
        /// Sort and paging fields have no defaults or range checks; CurrentPage and PageSize start
        /// at 0 and SortBy and SortOrder at null unless set.
        /// </summary>
        public String SortBy { get; set; }
        public String SortOrder { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int CrBy { get; set; }
        public string Description { get; set; }
        public string PageName { get; set; }
        public bool IsDeleted { get; set; }
        public int UpdatedById { get; set; }

        /// <summary>
        /// Reports success for every row, null included, while leaving all properties unchanged.
        /// </summary>
        public override bool MapData(DataRow row) {
            return true;
        }
    }

}
