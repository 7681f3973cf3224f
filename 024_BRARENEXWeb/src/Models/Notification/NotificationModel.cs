/*
 * Holds notification data for views: a single notification with display strings worked out on each
 * read (bracketed title, grid date, localized type label), a paged list, a search filter, and a
 * nested report whose sub-reports list items with key/value columns next to summary stats.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Notification
{
    public class NotificationModel : TemplateModel
    {
        private Web.Common.Localizer.CaptionDelegate _loader;

        private Web.Common.Localizer.CaptionDelegate Loader
        {
            get { return _loader; }
            set { _loader = value; }
        }

        public int NotificationId { get; set; }
        public int OwnerId { get; set; }
        public string NotificationType { get; set; }
        public string Title { get; set; }
        public NotificationReport Report { get; set; }
        public string PageTitle { get; set; }

        /// <summary>
        /// Built on each read from Owner.EntityName and PageTitle, giving "[name] page title";
        /// PageTitle supplies the second part, not Title.
        /// </summary>
        public string TitleText{get{return string.Format("[{0}] {1}", Owner.EntityName, PageTitle);}} 
        public string ReferenceUrl { get; set; }
        public bool IsRead { get; set; }
        public DateTime DateAdded { get; set; }

        /// <summary>
        /// Recomputed from DateAdded on every read: the date and the time are formatted separately
        /// with the two Constants formats and joined by a slash.
        /// </summary>
        public string GridDate
        {
            get
            {
                return string.Format("{0}/{1}", DateAdded.ToString(Constants.DateFormat.ddMMyy), DateAdded.ToString(Constants.DateFormat.HHmm));
            }
        }

        public IList<DetailKeyValuePairModel> Details { get; set; }

        public string NotificationTypeRes
        {
            // Resolved on every read through Localizer.T, not the unused Loader, so the label
            // follows the current localization.
            get { return Web.Common.Localizer.T("notification-types", NotificationType); }
        }
    }

    public class NotificationsModel : PaginationModel
    {
        public IList<NotificationModel> Notifications { get; set; }
        /// <summary>
        /// Stored apart from Notifications; nothing here derives it from the list's count.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class NotificationSearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// A plain bool, so a filter that is never set is false.
        /// </summary>
        public bool IsRead { get; set; }
    }

    public class DetailKeyValuePairModel
    {
        public string Key;
        public string Value;
    }

    public class ReportKeyValuePairModel
    {
        public string Key;
        public string Value;
    }

    public class NotificationReport
    {
        public List<NotificationSubReport> SubReport { get; set; }
        public List<ReportKeyValuePairModel> Stats { get; set; }
    }

    public class NotificationSubReport
    {
        public string Title { get; set; }
        /// <summary>
        /// A single string here, whereas each item's Columns is a list of key/value pairs.
        /// </summary>
        public string Columns { get; set; }
        public List<NotificationSubReportItem> Report { get; set; }
    }

    public class NotificationSubReportItem
    {
        public string Text { get; set; }
        public List<ReportKeyValuePairModel> Columns { get; set; }
    }
}
