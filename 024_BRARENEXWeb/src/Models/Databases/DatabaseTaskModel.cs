/*
 * Describes one database task for display, turning its raw status text and run date into strings a
 * view can show. TaskDisplayName looks up its caption through the private Localize delegate, which
 * has to be set before that property is read. ScheduledDate compares DateToRun against
 * DateHelper.HCNow.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseTaskModel : TemplateModel
    {
        #region Properties

        /// <summary>
        /// Caption lookup taking a section name and a key; TaskDisplayName always passes the
        /// section "database" and a key chosen by status.
        /// </summary>
        private CaptionDelegate Localize { get; set; }

        public int DatabaseTaskId { get; set; }
        public int DatabaseId { get; set; }
        public string DatabaseName { get; set; }
        public string TaskName { get; set; }
        public string DatabaseFilePath { get; set; }
        public int SourceServerId { get; set; }
        public int TargetServerId { get; set; }
        public string TaskStatus { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime DateModified { get; set; }

        /// <summary>
        /// Date the task is scheduled to run on.
        /// </summary>
        public DateTime DateToRun { get; set; }

        /// <summary>
        /// Only the date part of DateToRun is compared, so its time of day is ignored. A date not
        /// earlier than HCNow is formatted with ToHCDateString, and an earlier one shows the
        /// literal "Now".
        /// </summary>
        public string ScheduledDate {
            get {
                string ddate = null;
                if (this.DateToRun.Date >= DateHelper.HCNow)
                {
                    ddate = this.DateToRun.ToHCDateString();
                }
                else
                {
                    ddate = "Now";
                }
                return ddate;
            }
        }

        public string TaskDisplayName
        {
            get
            {
                string name = null;
                // Matches are exact and case-sensitive, and TaskStatus must be non-null because
                // Equals is called on it. For example, "exporting-sent" yields the
                // "dt-exporting-sent" caption and "created" maps to the "dt-newimport" key.
                // "Created" or any unlisted status leaves name null.
                if (this.TaskStatus.Equals("created"))
                {
                    name = Localize("database", "dt-newimport");
                }
                else if (this.TaskStatus.Equals("exporting"))
                {
                    name = Localize("database", "dt-exporting");
                }
                else if (this.TaskStatus.Equals("exporting-sent"))
                {
                    name = Localize("database", "dt-exporting-sent");
                }
                else if (this.TaskStatus.Equals("exporting-complete"))
                {
                    name = Localize("database", "dt-exporting-complete");
                }
                else if (this.TaskStatus.Equals("importing"))
                {
                    name = Localize("database", "dt-importing");
                }
                else if (this.TaskStatus.Equals("importing-sent"))
                {
                    name = Localize("database", "dt-importing-sent");
                }
                else if (this.TaskStatus.Equals("complete"))
                {
                    name = Localize("database", "dt-complete");
                }
                else if (this.TaskStatus.Equals("existingdatabase"))
                {
                    name = Localize("database", "dt-existingdatabase");
                }
                return name;
            }
        }
        #endregion
    }
}
