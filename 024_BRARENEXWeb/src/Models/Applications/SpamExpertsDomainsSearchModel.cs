/*
 * Search criteria by mail domain name and provider name, with paging inherited.
 */
namespace BRARENEX.Web.Models.Applications
{
    using Shared;
	
    public class SpamExpertsDomainsSearchModel : PaginationModel
    {
        public string MailDomainName { get; set; }
        public string ProviderName { get; set; } 
    } 
}
