namespace BRARENEX.Web.Models.Servers
{
    /// <summary>
    /// The server update model.
    /// </summary>
    public class ServerUpdateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the ServerId
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the UserPassword
        /// </summary>
        public string UserPassword { get; set; }

        /// <summary>
        /// Gets or sets the BuildNumber
        /// </summary>
        public string BuildNumber { get; set; }

        /// <summary>
        /// Gets or sets the IsPrimary
        /// </summary>
        public bool IsPrimary { get; set; }

        #endregion
    }
}
