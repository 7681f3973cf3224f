using Autofac.Features.Metadata;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// Server-to-server transfer request; it does not inherit StatusDto, so it has no status
    /// fields.
    /// </summary>
    public class FileTransferDto
    {
        /// <summary>
        /// Gets and sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }
        /// <summary>
        /// Gets and sets the source path.
        /// </summary>
        /// <value>
        /// The source path.
        /// </value>
        public string SourcePath { get; set; }
        /// <summary>
        /// Gets and sets the destination path.
        /// </summary>
        /// <value>
        /// The destination path.
        /// </value>
        public string DestinationPath { get; set; }
        /// <summary>
        /// Gets and sets the target server IP.
        /// </summary>
        /// <value>
        /// The target server ip.
        /// </value>
        public string TargetServerIp { get; set; }
        /// <summary>
        /// Gets and sets the action.
        /// </summary>
        /// <value>
        /// The action.
        /// </value>
        public string Action { get; set; }
        /// <summary>
        /// Gets and sets is async transfer
        /// </summary>
        /// <value>
        /// is async transfer.
        /// </value>
        public bool IsAsyncTransfer { get; set; } = true;
        /// <summary>
        /// Gets and set the user name.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string userName { get; set; }
        /// <summary>
        /// Gets and sets the user password.
        /// </summary>
        /// <value>
        /// The user password.
        /// </value>
        public string userPassword { get; set; }
    }
}
