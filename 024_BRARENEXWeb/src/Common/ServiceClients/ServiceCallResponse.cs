namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// A call's answer as JSON text ({"serviceResponse": …, "extraData": …}), or, when the back end
    /// refused the signed-in user's token, the sign-in page to send the user to.
    /// </summary>
    public class ServiceCallResponse
    {
        /// <summary>
        /// The answer's JSON text; none when the user is sent away.
        /// </summary>
        public string Value { get; set; }

        public bool IsUserRedirected { get; set; }

        public string RedirectUrl { get; set; }
    }
}
