/*
 * Holds connection settings for an Exchange server and the Active Directory account used alongside
 * it; both passwords carry the Encrypt attribute, and no field here is marked required.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeSettingsDto
    {
        public string ExchangeServerType { get; set; }
        public string ServerIp { get; set; }
        public string User { get; set; }
        [Encrypt]
        public string Password { get; set; }
        public string Host { get; set; }
        public string DomainController { get; set; }
        public string ADAdmin { get; set; }
        [Encrypt]
        public string ADPassword { get; set; }
        /// <summary>
        /// Defaults to true, so a payload that omits WebRole still yields true.
        /// </summary>
        public bool WebRole { get; set; } = true;
        public string ParentOU { get; set; }

        /// <summary>
        /// The Exchange role kept whose settings these are (ServerRoles.NotDefined: the settings as given).
        /// </summary>
        public int ServerRoleId { get; set; }
    }
}
