using System.Configuration;

namespace BRARENEX.Common.Provisioning.Services
{
    /// <summary>
    /// The ticket service's replies, categories and attachments, from the back end's
    /// TicketServiceUrl setting.
    /// </summary>
    public static class Constants
    {
        public static string TicketReply
        {
            get { return ConfigurationManager.AppSettings["TicketServiceUrl"] + "ticket-replies"; }
        }

        public static string Category
        {
            get { return ConfigurationManager.AppSettings["TicketServiceUrl"] + "categories"; }
        }

        public static string TicketAttachment
        {
            get { return ConfigurationManager.AppSettings["TicketServiceUrl"] + "ticket-attachments"; }
        }
    }
}
