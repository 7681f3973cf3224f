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

        /// <summary>
        /// The user the service is assigned to.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The service's name (ApplicationServiceName).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Name { get { return ApplicationServiceName; } set { ApplicationServiceName = value; } }

        /// <summary>
        /// The application service's id.
        /// </summary>
        public int ApplicationServiceId { get; set; }
    }
}
