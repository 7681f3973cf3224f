using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// What the database server agent works on: an instance with its administrator, and the
    /// database and login an operation names.
    /// </summary>
    [DataContract]
    public class DatabaseBasePDto
    {
        [DataMember]
        public string ConnectionType { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        /// <summary>
        /// mssql or mysql.
        /// </summary>
        [DataMember]
        public string Provider { get; set; }

        /// <summary>
        /// The database server instance.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public string Port { get; set; }

        /// <summary>
        /// The instance's administrator, whose rights the agent works with.
        /// </summary>
        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }

        [DataMember]
        public string DatabasePath { get; set; }

        /// <summary>
        /// The login (database user) an operation is about.
        /// </summary>
        [DataMember]
        public string DatabaseUserName { get; set; }

        [DataMember]
        public string DatabaseUserPassword { get; set; }

        /// <summary>
        /// The backup file a backup writes or a restore reads.
        /// </summary>
        [DataMember]
        public string BackupFilePath { get; set; }

        /// <summary>
        /// The server that holds the instance, its address, and the instance's settings by name
        /// (the *_password ones encrypted where they are read); kept by the workflow, not sent.
        /// </summary>
        public int ServerId { get; set; }

        public string ServerIpAddress { get; set; }

        public List<DatabaseResourcePDto> Resource { get; set; }
    }

    /// <summary>
    /// One setting of a database instance: its name and value.
    /// </summary>
    public class DatabaseResourcePDto
    {
        public string ResourceName { get; set; }

        public string ResourceAttribute { get; set; }
    }
}
