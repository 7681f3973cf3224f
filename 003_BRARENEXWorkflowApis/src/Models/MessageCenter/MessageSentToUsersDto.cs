using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MessageCenter
{
    /// <summary>
    /// Message Sent To Users
    /// </summary>
    public class MessageSentToUsersDto : StatsDto
    {
        /// <summary>
        /// One recipient of a message, carried as an id and display name pair.
        /// </summary>
        private int _toUserId;
        private string _toUsername;

        /// <summary>
        /// Gets or sets from to user identifier.
        /// </summary>
        /// <value>
        /// From to user identifier.
        /// </value>
		public int ToUserId
        {
            // Zero is accepted, since no validation attribute is applied.
            get => _toUserId;
            set => _toUserId = value;
        }

        /// <summary>
        /// Gets or sets the name of from to username.
        /// </summary>
        /// <value>
        /// The name of from to username.
        /// </value>
		public string ToUsername
        {
            get => _toUsername;
            set => _toUsername = value;
        }
    }
}
