namespace BRARENEX.Web.Common.Enums
{
    public enum PermissionActions
    {
        /// <summary>
        /// Explicit values keep persisted numbers stable when new actions are added.
        /// </summary>
        Logout = 0,

        Alert = 1,

        /// <summary>A notice, shown as information rather than as a refusal.</summary>
        Information = 2
    }
}
