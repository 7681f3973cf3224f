/*
 * Holds one error log record for display and derives display strings from it. These are a
 * formatted date, a shortened message, a shortened incident id and the message text ahead of its
 * source marker.
 */
using System;
using BRARENEX.Common.Helpers;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ErrorLog
{
    public class ErrorLogModel : TemplateModel
    {  
        public int ErrorLogId { get; set; }
        public int UserId { get; set; }
        public string IncidentId { get; set; }
        public string SourceName { get; set; }
        public string MethodName { get; set; }
        public string InputParams { get; set; }
        public string ExceptionMsg { get; set; }
        public string InnerExceptionMsg { get; set; }
        public string ExceptionType { get; set; }
        public string StackTrace { get; set; }
        public DateTime DateAdded { get; set; }
        public string UserName { get; set; }

        public string Date
        {
            get {
                // Uses the shared NameAndDateUtility.DATE_FORMAT constant rather than a format of
                // its own.
                return DateAdded.ToString(NameAndDateUtility.DATE_FORMAT);
            }
        }

        public string ExceptionMsgTrimmed
        {
            get {
                if (string.IsNullOrEmpty(ExceptionMsg)) return null;
                // Null for a null or empty message. Messages of 25 characters or more are cut to
                // their first 25, so a 40-character message shows 25 and a 10-character one is
                // unchanged.
                return ExceptionMsg.Length < 25 ? ExceptionMsg : ExceptionMsg.Substring(0, 25);
            }
        }

        public string IncidentIdTrimmed
        {
            get
            {
                if(string.IsNullOrEmpty(IncidentId)) return null;
                return IncidentId.Substring(0, 6);
            }
        }

        public string Source
        {
            get {
                if (ExceptionMsg == null) return null;
                int sourceIndex = ExceptionMsg.IndexOf("Source: ");
                // Without the marker the whole message is returned. With it, only the text before
                // the marker is returned, so "Timeout Source: Db" gives "Timeout " with its
                // trailing space.
                if (sourceIndex < 0) return ExceptionMsg;
                return ExceptionMsg.Substring(0, sourceIndex);
            }
        }
    }
}
