/*
 * A status-bearing list of system mail domains, each carrying only its name.
 */
using System.Collections.Generic;

using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class SystemMailDomainListDto : StatusDto
    {
        public IList<SystemMailDomainDto> MailDomains { get; set; }
    }

    public class SystemMailDomainDto
    {
        public string MailDomainName { get; set; }
    }
}
