using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
	/// <summary>
	/// Paged search for a user's application services on one server role.
	/// </summary>
	public class UserServerApplicationServiceSearchDto : PaginationDto
    {
	    /// <summary>
		/// Gets or sets the user identifier.
		/// </summary>
		/// <value>
		/// The user identifier.
		/// </value>
		[IgnoreDataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the server role identifier.
        /// </summary>
        /// <value>
        /// The server role identifier.
        /// </value>
        public int ServerRoleId { get; set; }
	}
}
