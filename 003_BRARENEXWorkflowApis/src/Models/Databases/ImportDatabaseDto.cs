using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// Request to import an existing database into a website; it also carries the status returned.
    /// </summary>
    public class ImportDatabaseDto : StatusDto
    {
        /// <summary>
        /// Hidden from data-contract serialization, so clients can neither send nor read it.
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseId { get; set; }

        public int OwnerId { get; set; }

        [Required]
        public string DatabaseName { get; set; }

        [Required]
        public string Provider { get; set; }

        public string DatabaseUserName { get; set; }

        /// <summary>
        /// Zero fails validation, so a website must be chosen.
        /// </summary>
        [NonZero]
        public int WebsiteId { get; set; }

        [Required]
        public string WebsiteName { get; set; }

        [Required]
        public string InstanceName { get; set; }

        /// <summary>
        /// Zero fails validation, so a server role must be chosen.
        /// </summary>
        [NonZero]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Create for me or new cutomer
        /// </summary>
        public bool CreateForMe { get; set; } = true;

        /// <summary>
        /// Required if CreateForMe is false
        /// </summary>
        [RequiredIf("CreateForMe", Operator.EqualTo, false, "10000000")]
        public string UserName { get; set; }

        /// <summary>
        /// Set on the server from the calling user, never taken from the request.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        /// <summary>
        /// The databases to import (DatabaseName when none are listed), the login they are kept
        /// with, and the ids of those imported.
        /// </summary>
        public List<string> DatabaseNames { get; set; }
        public string Password { get; set; }
        [IgnoreDataMember]
        public List<int> DatabaseIds { get; set; } = new List<int>();

        /// <summary>
        /// The instance's position in the role (from 1), and its server and address; set on the
        /// server, the credentials' lookup writing the server back.
        /// </summary>
        [IgnoreDataMember]
        public int ServerInstanceId;
        [IgnoreDataMember]
        public string ServerIp;
        [IgnoreDataMember]
        public int ServerId;
    }
}
