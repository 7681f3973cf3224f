using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// One service to assign. Required on an int ServerRoleId never fails, since a missing value
    /// binds as zero.
    /// </summary>
    public class AssignSkypeApplicationServiceDto
    {
        /// <summary>
        /// Gets or sets the application service name.
        /// </summary>
        /// <value>
        /// The application service name.
        /// </value>
        [Required]
        public string ApplicationServiceName { get; set; }

        /// <summary>
        /// Gets or sets the server role identifier.
        /// </summary>
        /// <value>
        /// The server role identifier.
        /// </value>
        [Required]
        public int ServerRoleId { get; set; }
    }
}
