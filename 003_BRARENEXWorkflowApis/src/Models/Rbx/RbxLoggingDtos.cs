/*
 * Holds operation outcome records, each naming a role, provider, object and sub-object with its
 * status and any error code and description; a status-carrying response gathers them in a list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;
using System.Xml.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// XmlSerializer writes this type's root element as Operation instead of the class name.
    /// </summary>
    [XmlRoot(ElementName = "Operation")]
    public class RbxLoggingDto 
    {
        public string RoleName { get; set; }
        public string Status { get; set; }
        public string Provider { get; set; }
        public string ObjectName { get; set; }
        public string SubObject { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
    }
    public class RbxLoggingsDto : StatusDto
    {
        public IList<RbxLoggingDto> LoggingList { get; set; }
    }
}
