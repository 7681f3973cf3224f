/*
 * Holds Exchange and Active Directory connection settings as flat values: server type, address,
 * role, credentials, host, domain controller, parent OU and a web-role flag.
 */
namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeSettingsModel
    {
        public string ExchangeServerType { get; set; }

        public string ServerIp { get; set; }

        /// <summary>
        /// This is a string here, while ExchangeCustomReportModel stores its server role id as an
        /// int, so moving a value between them needs a conversion.
        /// </summary>
        public string ServerRoleId { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string Host { get; set; }

        public string DomainController { get; set; }

        /// <summary>
        /// A second credential pair, kept apart from User and Password.
        /// </summary>
        public string ADAdmin { get; set; }

        public string ADPassword { get; set; }

        public string ParentOU { get; set; }

        public bool WebRole { get; set; }
    }
}
