using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SkypeSipDomainTransaction
    {
        #region Resources sync

        /// <summary>
        /// The SIP domains a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        public IList<SkypeSipDomainDto> SipDomains { get; set; }

        /// <summary>
        /// Loads the SIP domains of every pool and organization into SipDomains.
        /// </summary>
        public IList<SkypeSipDomainDto> GetAllSkypeSipDomains()
        {
            return SipDomains = ObjSkypeSipDomainService.ListSkypeSipDomains(new SkypeSipDomainSearchDto()).SipDomains;
        }

        /// <summary>
        /// Loads the organization's SIP domains into SipDomains.
        /// </summary>
        public IList<SkypeSipDomainDto> GetSkypeSipDomainsForOrg(int organizationId)
        {
            return SipDomains = ObjSkypeSipDomainService.ListSkypeSipDomains(new SkypeSipDomainSearchDto { OrganizationId = organizationId }).SipDomains;
        }

        #endregion
    }
}
