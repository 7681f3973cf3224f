namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using BRARENEX.Workflow.Apis.Attributes.Validation;
    using BRARENEX.Workflow.Apis.Models.Shared;

    using Newtonsoft.Json;

    /// <summary>
    /// Main database record used for creating and listing databases. The fields marked
    /// [IgnoreDataMember] (server ids, ApiUserId, ViolationResourcesReport) never appear in
    /// serialized output and must be filled on the server. WebsiteId is [NonZero], so every
    /// database has to be linked to a website.
    /// </summary>
    public class DatabaseDto : StatusDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseDto"/> class.
        /// </summary>
        public DatabaseDto()
        {
            // The list starts empty rather than null, so code can add users without a null check.
            // A caller can still assign null through the setter.
            this.DatabaseUserList = new List<string>();
        }

        /// <summary>
        /// Gets or sets the primary key of the Database
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// Gets or sets the CustomerId to which the database belongs to. This is primary key of the Cloud Customer table
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        /// Gets or sets the database server on which this database should be created. This is primary key of the rcDatabaseServer table
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseServerId { get; set; }

        /// <summary>
        /// Gets or sets the webserver id, along with database server, the database belows is created. This is a primary key of the rcWebServer table
        /// </summary>
        [IgnoreDataMember]
        public int WebServerId { get; set; }

        /// <summary>
        /// Gets or sets the customer name to whom the server Belongs to.
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the Database
        /// </summary>
        [Required]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the cloud provider name
        /// </summary>
        [Required]
        public string Provider { get; set; }

        /// <summary>
        /// Gets or sets the location of the database
        /// </summary>
        public string DatabasePath { get; set; }

        /// <summary>
        /// Gets or sets the website id to which this database is linked to
        /// </summary>
        [NonZero]
        public int WebsiteId { get; set; }

        /// <summary>
        /// Gets or sets the name of the website to which the database is linked to
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// Gets or sets the name of the instance database is deployed
        /// </summary>
        public string InstanceName { get; set; }

        /// <summary>
        /// Gets or sets name of the server role the database belongs to
        /// </summary>
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Gets or sets the size of the database datafile
        /// </summary>
        public int DataFileSize { get; set; }

        /// <summary>
        /// Gets or sets the size of the database log file
        /// </summary>
        public int LogFileSize { get; set; }

        /// <summary>
        /// Gets or sets the resource id to be assigned to the database
        /// </summary>
        public int CResourceId { get; set; }

        /// <summary>
        /// Gets or sets the database user name
        /// </summary>
        public List<string> DatabaseUserList { get; set; }

        /// <summary>
        /// Gets or sets the database server name
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        /// <summary>
        /// The instance and its administrator, as a restore on the instance reads them; set on the
        /// server, never sent.
        /// </summary>
        [IgnoreDataMember]
        public string DatabaseServerName { get; set; }
        [IgnoreDataMember]
        public string AdminName { get; set; }
        [IgnoreDataMember]
        public string AdminPassword { get; set; }

        /// <summary>
        /// Gets or sets the user id of the api user
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Gets or sets the violation resources allowed by the system for resource type and qty
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        /// <summary>
        /// Gets or sets the disk space allocated to a website in percentage
        /// </summary>
        public decimal DiskSpaceUsage { get; set; }

        /// <summary>
        /// In a list of an instance's own rows: whether the panel holds it (and holds it deleted),
        /// the server that holds the one of that name, and the server that holds the instance.
        /// </summary>
        public bool IsImported { get; set; }
        public bool IsDeleted { get; set; }
        public string ImportedServerName { get; set; }
        public int InstanceId { get; set; }

        /// <summary>
        /// The instance's full name (its name in the role), and its server's address as the
        /// credentials' lookup writes it back; set on the server.
        /// </summary>
        [IgnoreDataMember]
        public string CompleteInstanceName => InstanceName;
        [IgnoreDataMember]
        public string ServerIp;

        /// <summary>
        /// The database's instance, as the instance lists and the credentials' lookup read it.
        /// </summary>
        public static implicit operator Web.Entities.InstanceDetail(DatabaseDto database)
        {
            return new Web.Entities.InstanceDetail { CompleteInstanceName = database.CompleteInstanceName };
        }
    }
}
