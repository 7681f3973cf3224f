namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Friendly names of the customer settings.
    /// </summary>
    public static class FriendlyNameKeyConstants
    {
        /// <summary>
        /// The server id new virtual machines of the customer go to when no node is tied to them.
        /// </summary>
        public const string CUSTOMERSIAASEXCESSNODE = "CustomersIaasExcessNode";
    }
}
