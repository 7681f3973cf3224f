namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the audited actions given to the Audit attribute.
    /// </summary>
    public static class AttributesConstants
    {
        public const string AddSoldPlan = "AddSoldPlan";
        public const string DeleteSoldPlan = "DeleteSoldPlan";
        public const string SwitchPlan = "SwitchPlan";
    }
}
