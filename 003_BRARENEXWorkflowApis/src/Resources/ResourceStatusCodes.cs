namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the errors the transactions raise about servers, their roles and the data they
    /// check; the {n} places are filled with string.Format.
    /// </summary>
    public static class ResourceStatusCodes
    {
        /// <summary>
        /// No server has the id asked for.
        /// </summary>
        public const string ServerByIdNotFound = "The server was not found.";

        /// <summary>
        /// The server's binding for the role is not active; {0} is the address to write to.
        /// </summary>
        public const string ServerNotActiveMessage = "The server role is not active at the moment. Please contact {0}.";

        /// <summary>
        /// The data to be saved did not pass validation.
        /// </summary>
        public const string DbEntityValidationMessage = "The data did not pass validation and was not saved.";

        /// <summary>
        /// {0} is the server id.
        /// </summary>
        public const string ServerDetailsNotFoundMessage = "The details of server {0} were not found.";

        public const string ServerRoleDetailsNotFoundMessage = "The server role details were not found.";

        /// <summary>
        /// No directory is set up.
        /// </summary>
        public const string NoDirectoryEntityFound = "No directory is configured.";

        /// <summary>
        /// {0} is the server name, {1} its VM id.
        /// </summary>
        public const string VmIdOfServerIsNotAssigned = "The server {0} has no virtual machine assigned (VM id {1}).";

        /// <summary>
        /// {0} is the port, {1} the role already reached at it.
        /// </summary>
        public const string RdpPortTakenMessage = "The remote desktop port {0} is already used by the role {1} of this server.";

        public const string NotDatabaseServerRoleMessage = "The role is not a database server role.";
    }
}
