/*
 * One notification for a user, with its read state, its details as key-value entries, and its
 * report both as ReportXML text and as a NotificationReport object.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class NotificationDto : StatusDto
    {
        public int NotificationId { get; set; }
        public int UserId { get; set; }
        public string NotificationType { get; set; }
        public string Title { get; set; }
        public string ReferenceUrl { get; set; }
        public string ReportXML { get; set; }
        public bool IsRead { get; set; }
        public DateTime DateAdded { get; set; }

        /// <summary>
        /// String key and value entries; null until set.
        /// </summary>
        public List<DetailKeyValuePairDto> Details { get; set; }
        public NotificationReport Report { get; set; }
    }
}
