namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Lookup key for a user's policies: both the user and the server role are needed, since
    /// policies are fetched per server.
    /// </summary>
    public class UsersSkypeUserPolicySearch
    {
        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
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
