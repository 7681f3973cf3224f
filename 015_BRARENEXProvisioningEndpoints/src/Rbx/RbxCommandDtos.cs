using BRARENEX.Common.Provisioning.Enums;

namespace BRARENEX.Provisioning.Endpoints.Rbx
{
    /// <summary>
    /// The user a command connects with.
    /// </summary>
    public class ConnectionCredentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }
    }

    /// <summary>
    /// Where and as whom a command connects.
    /// </summary>
    public class RbxConnectionParameters
    {
        public string Host { get; set; }

        public ConnectionCredentials Credentials { get; set; }
    }

    /// <summary>
    /// The environment a command runs in: the server, its Exchange version and the connection.
    /// </summary>
    public class RbxCommandEnvironment
    {
        public int ServerId { get; set; }

        public ExchangeVersions ExchangeVersion { get; set; }

        public RbxConnectionParameters ConnectionParameters { get; set; }
    }

    /// <summary>
    /// What a command collected: the key of the session data (a zipped text file) holding it.
    /// </summary>
    public class JobCollectors
    {
        public string SessionDataKey { get; set; }

        public int ItemCount { get; set; }
    }

    /// <summary>
    /// A search of a path on a server (or in a server's backup, with Server and SessionName).
    /// </summary>
    public class RbxBackupPathSearchDto
    {
        public string SessionDataKey { get; set; }

        public string Path { get; set; }

        public string Type { get; set; }

        public string Extension { get; set; }

        public string Exclusions { get; set; }

        public bool IncludeFileDetails { get; set; }

        public int MaxFileCount { get; set; }

        public bool IncludeSubFolders { get; set; }

        public string Server { get; set; }

        public string SessionName { get; set; }
    }
}
