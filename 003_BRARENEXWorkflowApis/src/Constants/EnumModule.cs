namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Modules that audit entries are recorded for (the entry records the member's name).
    /// </summary>
    public enum EnumModule
    {
        Users
    }
}
