/*
 * Describes one audit log entry: who acted, which action on which object, the HTTP method and
 * response code, when it happened and from which IP address. Three read-only properties turn
 * stored values into display text: the address, a default date string and a date formatted with a
 * configured pattern.
 */
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;
using System;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.AuditLog
{
    public class AuditLogModel : TemplateModel
    {
        private CaptionDelegate CaptionHandler { get; set; }

        public int AuditLogId { get; set; }

        public int UserId { get; set; }

        public string ActionName { get; set; }

        public string ActionDesc { get; set; }

        public string RequestUri { get; set; }

        public string ActionObjectName { get; set; }

        public int ActionObjectId { get; set; }

        public string ActionObjectType { get; set; }

        public string HttpMethod { get; set; }

        public string HttpResponseCode { get; set; }

        public DateTime DateAdded { get; set; }

        public DateTime LastLoginTime { get; set; }

        public bool HFlag { get; set; }

        public string IPAddress { get; set; }

        public string DisplayIPAddress
        {
            get
            {
                // The IPv6 loopback address is shown as localhost; any other value, null included,
                // is returned unchanged.
                if (IPAddress == "::1")
                {
                    return "localhost"; 
                }
                else
                {
                    return IPAddress;
                }
                
            }

        }

        public string DatePerformed
        {
            // Uses DateTime's default ToString, so the text follows the current culture.
            get { return this.DateAdded.ToString(); }

        }

        public string NewDate
        {
            get
            {
                // Formats DateAdded with the pattern held in Config.OutputDateString.
                return (this.DateAdded == null) ? "" : this.DateAdded.ToString(Config.OutputDateString);


            }

        }

        public string UserName { get; set; }

    }
}
