using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Extensions;
using BRARENEX.DAL.Modules.Entities.Interfaces;
using BRARENEX.Workflow.Apis.Caching;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.Domains;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Provisioning.Endpoints;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Holds the site-builder and spam-filter settings operations. DNS and endpoint helpers are
    /// created only when first read.
    /// </summary>
    public class ApplicationsTransaction : TransactionBase, IApplicationsTransaction
    {
        private IDnsTransaction dns;
        /// <summary>
        /// Reading this creates a DnsTransaction the first time and returns that same instance
        /// afterwards. Assigning an instance replaces it. Assigning null makes the next read create
        /// a new one.
        /// </summary>
        public IDnsTransaction DNS
        {
            get { return dns ?? (dns = new DnsTransaction()); }
            set { dns = value; }
        }
        private IEndpointsTransaction endpoints;
        /// <summary>
        /// Follows the same pattern as DNS. The first read creates an EndpointsTransaction, and
        /// assigning null makes the next read create a new one.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return endpoints ?? (endpoints = new EndpointsTransaction()); }
            set { endpoints = value; }
        }
        #region Sitepro
        public SiteproDto SaveSiteproConf(SiteproDto sitepro)
        {
            

            // Hands back the inherited Result rather than the sitepro argument.
            return Result;
        }
        public SiteproDto GetSiteproDetails(int userId)
        {
           
            return Result;
        }
        #endregion Sitepro
        #region SpamExperts
        public SpamExpertsConfigDto SaveSpamExpertsConf(SpamExpertsConfigDto spamExperts)
        {
           
            return Result;
        }
        public SpamExpertsConfigDto GetSpamExpertsDetails(int userId)
        {
          
            return Result;
        }
        public SpamExpertsDomainsDto GetAllSpamExpertsDomains(SpamExpertsDomainsSearchDto domainsSearch)
        {
           

            return Result;
        }
        public SpamExpertsDomainDto EnableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomain)
        {
           

            return Result;
        }


        public StatusDto DisableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomain)
        {
            
            return Result;
        }
        /// <summary>
        /// Takes the whole domain DTO, not an id, and returns web-access data rather than a status.
        /// </summary>
        public SpamExpertsWebAccessDto RefreshOCA(SpamExpertsDomainDto spamExpertsDomain)
        {
           

            return Result;
        }
        public SpamExpertsDomainDto GetSpamExpertsDomainsDetails(int spamExpertsDomainId)
        {
           

            return Result;
        }
        #endregion
    }
}
