/*
 * Holds the filter fields for a paged mail contact search, with paging taken from PaginationModel.
 * MailContatcts returns this same instance and is marked JsonIgnore, so Newtonsoft serialization
 * does not meet a self-referencing loop.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeMailContactSearchModel : PaginationModel
    {
        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public string ExternalEmailAddress { get; set; }

        public string ContactName { get; set; }

        public string InternalEmailAddress { get; set; }

        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public string MailDomainName { get; set; }

        public string OrganizationMSOLId { get; set; }
    
        /// <summary>
        /// The contacts' search: this model's own criteria.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ExchangeMailContactSearchModel MailContatcts => this;
    }
}
