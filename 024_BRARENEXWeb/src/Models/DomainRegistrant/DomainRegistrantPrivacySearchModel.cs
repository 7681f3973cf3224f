/*
 * Extends the inherited paging fields with a user identifier and a registrant identifier for a
 * paged privacy search.
 */
using BRARENEX.Web.Models.Shared;

using System.Web;
using BRARENEX.Common.Constants;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.DomainRegistrant
{
    public class DomainRegistrantPrivacySearchModel:PaginationModel
    {
        			
		public int UserId {get;set;}
		    
            			
		public int DomainRegId {get;set;}
		    
            
    }
}
