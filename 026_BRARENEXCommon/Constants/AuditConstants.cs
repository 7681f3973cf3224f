namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Parameter paths given to the Audit attribute (which argument holds the resource's id or name).
    /// </summary>
    public static class AuditConstants
    {
        /// <summary>
        /// No parameter: the entry records no id or name.
        /// </summary>
        public const string EmptyString = "";

        public const string SoldPlanId = "soldPlanId";
    }
}
