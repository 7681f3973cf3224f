/*
 * Holds distribution list search filters, such as name, address, type and free-text value, plus
 * the paging settings inherited from PaginationModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeDistributionListSearchModel:PaginationModel
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public string MailDomainName { get; set; }

        public string ListType { get; set; }
        public string OrganizationMSOLId { get; set; }
        public string Searchvalue { get; set; }

    }
}
