namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// The section of the rights a route asks the caller for (IUserPermissionsTransaction.HasAccess).
    /// </summary>
    public enum RoleSection
    {
        /// <summary>Any signed-in user of the panel.</summary>
        SolutionRole,
        /// <summary>The host administrator or a reseller.</summary>
        AdminUserRole
    }

    /// <summary>
    /// The part of a section a route reads.
    /// </summary>
    public enum RoleSubSection
    {
        None,
        SolutionInstanceArtifacts
    }
}
