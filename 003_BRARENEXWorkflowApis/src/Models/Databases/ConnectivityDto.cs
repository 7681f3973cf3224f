namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using BRARENEX.Workflow.Apis.Models.Shared;

    /// <summary>
    /// Result of a credential check, where false means the login did not succeed.
    /// </summary>
    public class ConnectivityDto : StatusDto
    {
        /// <summary>
        /// Gets or sets a value indicating whether the user in valid or not.
        /// </summary>
        public bool IsConnected { get; set; }
    }
}
