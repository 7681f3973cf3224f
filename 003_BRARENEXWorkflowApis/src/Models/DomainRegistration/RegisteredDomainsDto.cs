/*
 * Wraps a list of registered domains with a total count, a paged view, registrar settings and a
 * registrant. Only Domains starts non-null, and the others stay null until set.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class RegisteredDomainsDto : Shared.StatusDto
    {
        public IList<RegisteredDomainDto> RegisteredDomains { get; set; }
        public int TotalRecords { get; set; }
        public RegisteredDomainsPageDto Domains { get; set; } = new RegisteredDomainsPageDto();
        public DomainRegistrationSettingsDto Registrar { get; set; }
        public DomainRegistrants.DomainRegistrantDto Registrant { get; set; }
    }
}
