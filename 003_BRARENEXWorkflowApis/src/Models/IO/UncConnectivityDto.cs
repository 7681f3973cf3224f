using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// The connectivity result
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.Shared.StatusDto" />
    public class UncConnectivityDto : StatusDto
    {
        /// <summary>
        /// Gets and sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }
        /// <summary>
        /// Gets and sets the unc path.
        /// </summary>
        /// <value>
        /// The unc path.
        /// </value>
        public string UncPath { get; set; }
        /// <summary>
        /// The server's address the share is reached at (the server's own when left empty).
        /// </summary>
        public string Hostname { get; set; }
        /// <summary>
        /// Gets and sets UserName.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        public string UserName { get; set; }
        /// <summary>
        /// Gets and sets user password.
        /// </summary>
        /// <value>
        /// The user password.
        /// </value>
        public string UserPassword { get; set; }
        /// <summary>
        /// The drive letter the share is connected as.
        /// </summary>
        public string DriveLetter { get; set; }
    }
}
