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

        /// <summary>
        /// The service's id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The service's name (ApplicationServiceName).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Name { get { return ApplicationServiceName; } set { ApplicationServiceName = value; } }
    }
}
