/*
 * Key and value that XmlSerializer writes as attributes, not elements.
 */
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Notification
{
    public class ReportKeyValuePairDto
    {
        [XmlAttribute]
        public string Key;
        [XmlAttribute]
        public string Value;
    }
}
