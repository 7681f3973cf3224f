namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the modules that audit entries are recorded for.
    /// </summary>
    public static class ModuleConstants
    {
        public const string SoldPlans = "SoldPlans";
    }
}
