using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Search list model of Skype SIP domains
    /// </summary>
    public class SkypeSIPDomainSearchModel : Shared.PaginationModel
    {
        /// <summary>
        /// Zero is the default when the search request carries no id.
        /// </summary>
        private int _sIPDomainId;
        /// <summary>
        /// Null when no name filter is bound; this model does not trim or otherwise normalize it.
        /// </summary>
        private string _sIPDomainName;
        /// <summary>
        /// Paging fields come from the PaginationModel base class; this class adds only the filter
        /// values.
        /// </summary>
        private int _organizationId;
        private int _ownerId;

        /// <summary>
        /// SIP Domain primary unique key.
        /// </summary>
        public int SIPDomainId
        {
            get { return _sIPDomainId; }
            set { _sIPDomainId = value; }
        }

        /// <summary>
        /// SIP domain name
        /// </summary>
        public string SIPDomainName
        {
            get { return _sIPDomainName; }
            set { _sIPDomainName = value; }
        }

        /// <summary>
        /// Organization id associated with SIP Domain
        /// </summary>
        public int OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        /// <summary>
        /// Server id on which this SIP Domain is associated
        /// </summary>
        public int OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }
    }
}
