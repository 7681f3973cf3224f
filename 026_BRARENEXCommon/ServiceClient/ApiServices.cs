namespace BRARENEX.Common.ServiceClient
{
    /// <summary>
    /// The services a panel service client can be made for.
    /// </summary>
    public enum ApiServices
    {
        /// <summary>
        /// The control panel's back end (appSettings "ServiceRootUrl").
        /// </summary>
        CP
    }
}
