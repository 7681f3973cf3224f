namespace BRARENEX.Workflow.Apis.Web.Entities
{
    /// <summary>
    /// One database instance of a server role, as the import lists read it.
    /// </summary>
    public class InstanceDetail
    {
        /// <summary>
        /// The instance's full name (server\instance), as the role names it.
        /// </summary>
        public string CompleteInstanceName { get; set; }
    }
}
