using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Site builder and spam filter settings, stored per user.
    /// </summary>
    public interface IApplicationsTransaction
    {
        SiteproDto SaveSiteproConf(SiteproDto sitepro);
        SiteproDto GetSiteproDetails(int userId);
        /// <summary>
        /// Whether the panel offers the application (its name in the HostedApplications setting).
        /// </summary>
        bool IsApplicationHosted(string applicationName);
        SpamExpertsConfigDto SaveSpamExpertsConf(SpamExpertsConfigDto spamExperts);
        SpamExpertsConfigDto GetSpamExpertsDetails(int userId);
        SpamExpertsDomainsDto GetAllSpamExpertsDomains(SpamExpertsDomainsSearchDto domainsSearch);
        /// <summary>
        /// Enable returns the domain record, while disable returns only a status.
        /// </summary>
        SpamExpertsDomainDto EnableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomainDto);
        StatusDto DisableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomainDto);
        SpamExpertsWebAccessDto RefreshOCA(SpamExpertsDomainDto spamExpertsDomainDto);
        SpamExpertsDomainDto GetSpamExpertsDomainsDetails(int spamExpertsMailDomainId);
    }
}
