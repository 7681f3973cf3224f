/*
 * Holds one domain transfer record for a template-based page: registration, transfer, registrant,
 * order and user identifiers, an order date kept as a string, a price and a status, and the domain
 * name, name servers and EPP key, which carry LocalizedRequired attributes.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.DomainTLDs;
using BRARENEX.Web.Models.DomainRegistrant;

namespace BRARENEX.Web.Models.TransferDomain
{
    public class TransferedDomainModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        public int RegistrationId { get; set; }
        public int TransferId { get; set; }
        public int RegistrantId { get; set; }
        public string RegistrantName { get; set; }
        public string UserName { get; set; }
        public int TransferOrderId { get; set; }
        public string TransferOrderDate { get; set; }
        public double TransferPrice { get; set; }
        public string Status { get; set; }
        public bool UseHostSettings { get; set; }
        public int UserId { get; set; }
        public bool IsTest { get; set; }
        /// <summary>
        /// StatusDisplay has no setter and returns Status unchanged, so it follows every change to
        /// Status.
        /// </summary>
        public string StatusDisplay { get { return Status; } }
        /// <summary>
        /// Each LocalizedRequired attribute takes two strings; this one uses add-registereddomain,
        /// while the attributes on the name servers and the EPP key use register-domain.
        /// </summary>
        [LocalizedRequired("add-registereddomain", "JS1")]
        public string DomainName { get; set; }
        public bool Trade { get; set; }
        [LocalizedRequired("register-domain", "JS10")]
        public string PNameServer { get; set; }
        [LocalizedRequired("register-domain", "JS13")]
        public string SNameServer { get; set; }
        [LocalizedRequired("register-domain", "JS12")]
        public string EPPKey { get; set; }
                
    }
}
