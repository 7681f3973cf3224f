using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;
using System.Web.UI.WebControls;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Skype federated domain model
    /// </summary>
    public class SkypeFederatedDomainModel : TemplateModel
    {
        /// <summary>
        /// DomainName is backed by _federatedDomainName; the property name, not the field, is what
        /// binding and validation use.
        /// </summary>
        private string _comment;
        private string _domainType;
        private string _proxyFqdn;
        private string _federatedDomainName;
        private int _serverRoleId;
        private CaptionDelegate _statusCaption;

        public SkypeFederatedDomainModel()
        {
            // The caption is a lambda read at each call, so Status follows later changes to
            // DomainType rather than the value at construction time.
            StatusCaption = (CaptionDelegate)((head, key) =>
            {
                // Exact, case-sensitive match: any other value, including null or "allowed",
                // yields the Blocked caption.
                if (DomainType == "Allowed")
                {
                    return "Allowed".Localize();
                }
                else
                {
                    return "Blocked".Localize();
                }
            });
        }

        /// <summary>
        /// Comment
        /// </summary>
        [LocalizedRequired("federated-domains", "JS4")]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
       
        /// <summary>
        /// Setting type: 
        /// Allowed federated domain, or
        /// Blocked federated domain.
        /// </summary>
        public string DomainType
        {
            get { return _domainType; }
            set { _domainType = value; }
        }

        /// <summary>
        /// FQDN of the proxy server for this domain.
        /// </summary>
        [RequiredIf("DomainType", Operator.EqualTo, "Allowed", "federated-domains", "JS3")]
        public string ProxyFqdn
        {
            get { return _proxyFqdn; }
            set { _proxyFqdn = value; }
        }

        /// <summary>
        /// Domain name
        /// </summary>
        [LocalizedRequired("federated-domains", "JS2")]
        public string DomainName
        {
            get { return _federatedDomainName; }
            set { _federatedDomainName = value; }
        }

        /// <summary>
        /// Server role id 
        /// </summary>
        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }

        /// <summary>
        /// Domain status
        /// </summary>
        public string Status
        {
            get
            {
                // Computed on every read and has no setter, so model binding never fills it; it
                // relies on the constructor having set StatusCaption.
                return StatusCaption(null, null);
            }
        }

        /// <summary>
        /// Builds the localized domain status caption
        /// </summary>
        private CaptionDelegate StatusCaption
        {
            // Private, so only the constructor sets it; if it were null, reading Status would
            // throw.
            get { return _statusCaption; }
            set { _statusCaption = value; }
        }
    }
}
