using System.Configuration;

namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// The addresses of the outside services the back end calls, from its settings.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The ticket service's tickets (TicketServiceUrl + "tickets").
        /// </summary>
        public static string TicketUrl
        {
            get { return ConfigurationManager.AppSettings["TicketServiceUrl"] + "tickets"; }
        }
    }
}
