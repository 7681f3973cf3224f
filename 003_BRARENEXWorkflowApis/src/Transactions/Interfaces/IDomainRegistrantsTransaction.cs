/*
 * Declares registrant management: listing registrants and their configurations from a search,
 * adding a configuration, switching a registrant on or off, setting and reading domain privacy,
 * and deleting a registrant for an API user.
 */
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDomainRegistrantsTransaction
    {
        DomainRegistrantsDto GetAllDomainRegistrants(DomainRegistrantSearchDto searchDto);
        DomainRegistrantConfigurationsDto GetDomainRegistrantConfiguration(DomainRegistrantSearchDto searchDto, bool ishost);
        DomainRegistrantConfigurationDto AddDomainRegistrantConfiguration(DomainRegistrantConfigurationDto inputDto);
        StatusDto ActivateDeActivateRegistrant(DomainRegistrantEnableDisableDto inputDto);
        DomainRegistrantPrivacyDto SetDomainPrivacy(DomainRegistrantPrivacyDto privacyDto);
        DomainRegistrantPrivacyDto GetDomainPrivacySettings(DomainRegistrantPrivacySearchDto searchDto);
        StatusDto DeleteRegistrant(int registrantId, int apiUserId);
    }
}
