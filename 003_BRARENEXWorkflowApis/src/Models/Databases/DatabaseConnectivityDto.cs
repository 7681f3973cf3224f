namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Workflow.Apis.Attributes;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;

    /// <summary>
    /// Credential check request. Both user name and password are [Required], so an empty request
    /// fails validation. DatabaseId is ignored in serialized data, so it must be assigned on the
    /// server.
    /// </summary>
    public class DatabaseConnectivityDto : StatusDto
    {
        /// <summary>
        /// Gets or sets the Database Id to check its connectivity
        /// </summary>
        [IgnoreDataMember]
        public int DatabaseId { get; set; }

        /// <summary>
        /// Gets or sets the User Name of the database
        /// </summary>
        [Required]
        public string DatabaseUserName { get; set; }

        /// <summary>
        /// Gets or sets the Password of the database
        /// </summary>
        [Encrypt]
        [Required]
        public string DatabaseUserPassword { get; set; }
    }
}
