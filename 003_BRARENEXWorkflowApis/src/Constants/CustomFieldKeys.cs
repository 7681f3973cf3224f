namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The keys of the custom fields a licence's answer carries.
    /// </summary>
    public static class CustomFieldKeys
    {
        /// <summary>
        /// The resource limits a licence grants.
        /// </summary>
        public static class ResourceValues
        {
            /// <summary>
            /// How many mail domains one mail server of a type may hold.
            /// </summary>
            public const string MaxMailDomainsPerInstance = "MaxMailDomainsPerInstance";
        }
    }
}
