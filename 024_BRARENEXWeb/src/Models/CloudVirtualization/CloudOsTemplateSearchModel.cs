/*
 * Search criteria for OS templates that add owner, server, display name, provider and resource
 * component filters to the paging fields inherited from PaginationModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudOsTemplateSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public string DisplayName { get; set; }

        public string ProviderName { get; set; }
        public int ResourceComponentPropId { get; set; }
        /// <summary>
        /// Both flags start true, so a caller must set them to false explicitly to turn them off.
        /// </summary>
        public bool PlanOnly { get; set; } = true;
        public bool CompositeResourcesOnly { get; set; } = true;


        public CloudOsTemplateSearchModel()
        {
            
           
            
        }
    }
}
