/*
 * Shapes a notification report for XmlSerializer. The root holds repeated Report and Stats
 * elements, written inline without wrapper elements. Each Report has Title and Columns attributes
 * and repeated Record elements. Each Record holds text plus Attribute key-value elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class NotificationReport
    {
        [XmlElement(ElementName = "Report")]
        public List<NotificationSubReport> SubReport { get; set; }

        [XmlElement(ElementName = "Stats")]
        public List<ReportKeyValuePairDto> Stats { get; set; }
    }

    public class NotificationSubReport
    {
        [XmlAttribute]
        public string Title { get; set; }
        [XmlAttribute]
        public string Columns { get; set; }
        [XmlElement(ElementName = "Record")]
        public List<NotificationSubReportItem> Report { get; set; }
    }

    public class NotificationSubReportItem
    {
        /// <summary>
        /// With no XML attribute, this is written as a child element named Text.
        /// </summary>
        public string Text { get; set; }
        [XmlElement(ElementName = "Attribute")]
        public List<ReportKeyValuePairDto> Columns { get; set; }
    }
}
