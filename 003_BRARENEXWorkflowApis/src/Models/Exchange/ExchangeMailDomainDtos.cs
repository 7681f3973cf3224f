/*
 * Holds mail domain query data. ExchangeMailDomainsDto extends StatusDto with a list of
 * ExchangeMailDomainDto items and a record count, while ExchangeMailDomainSearchDto extends
 * PaginationDto with owner, organization, domain name, exact-match and verified criteria.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailDomainsDto : StatusDto
    {
        #region Public Properties

        public IList<ExchangeMailDomainDto> ExchangeMailDomains { get; set; }

        public int TotalRecords { get; set; }

        #endregion
    }

    public class ExchangeMailDomainSearchDto : PaginationDto
    {
        #region Public Properties

        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }

        public string MailDomain { get; set; }

        public bool ExactMatch { get; set; }

        public bool IsVerified { get; set; }

        #endregion
    }
}
