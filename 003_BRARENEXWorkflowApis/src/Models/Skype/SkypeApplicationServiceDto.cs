namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// A single application service, carried by name only.
    /// </summary>
    public class SkypeApplicationServiceDto
    {
        /// <summary>
        /// Gets or sets the application service name.
        /// </summary>
        /// <value>
        /// The application service name.
        /// </value>
        public string ApplicationServiceName { get; set; }
    }
}
