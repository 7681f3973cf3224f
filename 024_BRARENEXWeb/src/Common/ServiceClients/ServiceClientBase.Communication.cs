namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The communication object of the clients that call the back end by route text
    /// (GetCommunication().ExecuteServiceGetAsJson&lt;T&gt;(route)…).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Communication

        /// <summary>
        /// Sends through this client, so each call carries the signed-in user's token.
        /// </summary>
        protected ServiceCommunication GetCommunication()
        {
            return new ServiceCommunication(Send);
        }

        #endregion
    }
}
