namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// What a user does with a feature, as its role's restrictions allow it (IUserPermissionsTransaction.CheckPermission).
    /// </summary>
    public enum EnumFeatureType
    {
        View,
        Create,
        Modify,
        Delete,
        Owner
    }

    /// <summary>
    /// The features the permission checks name; each stands for the panel's permission of that name.
    /// </summary>
    public enum EnumFeaturePermissionMappings
    {
        SharePointManagement
    }
}
