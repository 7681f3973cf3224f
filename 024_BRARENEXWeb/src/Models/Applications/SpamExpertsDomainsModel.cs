/*
 * A page of SpamExperts domain rows, along with a total record count for paging.
 */
namespace BRARENEX.Web.Models.Applications
{
    using System.Collections.Generic;
    using Shared;
	
    public class SpamExpertsDomainsModel : PaginationModel
	{    
        public IList<SpamExpertsDomainModel> SpamExpertsDomains { get; set; }
        public int TotalRecords { get; set; }
	}
}
