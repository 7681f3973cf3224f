using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// FTP connection check result, with status fields inherited from StatusDto.
    /// </summary>
    public class FtpConnectivityDto : StatusDto
    {
        /// <summary>
        /// Gets and sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }
        /// <summary>
        /// Gets and sets server IP address.
        /// </summary>
        /// <value>
        /// The FTP server.
        /// </value>
        public string FtpServer { get; set; }
        /// <summary>
        /// The server's address (the server's own when left empty) and the folder to reach ("/" when left empty).
        /// </summary>
        public string Hostname { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Gets set the server port.
        /// </summary>
        /// <value>
        /// The FTP port.
        /// </value>
        public string FtpPort { get; set; }
        /// <summary>
        /// Gets and sets server username.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }
        /// <summary>
        /// Gets and sets the server password.
        /// </summary>
        /// <value>
        /// The user password.
        /// </value>
        public string UserPassword { get; set; }
    }
}
