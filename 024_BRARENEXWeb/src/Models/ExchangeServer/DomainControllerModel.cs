/*
 * Describes one domain controller by name, FQDN and IP address, each an unchecked string.
 */
namespace BRARENEX.Web.Models.ExchangeServer
{
    public class DomainControllerModel : Shared.PropertyMessageModel
    {
        public string Name { get; set; }

        public string Fqdn { get; set; }

        public string IpAddress { get; set; }
    }
}
