/*
 * Describes a resource attached to a plan with its quantity, and groups the general and composite
 * resources a plan can draw from.
 */
using System.Collections.Generic;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Plan
{
    public class PlanResourceModel
    {
        public int ResourceId { get; set; }
        public string ProviderName { get; set; }
        public string DisplayName { get; set; }
        public int Quantity { get; set; }

        public bool IsComposite { get; set; }
        public string ServerType { get; set; }
    }
    public class PlanResourcesModel
    {
        /// <summary>
        /// General and composite resources come as separate lists of different model types.
        /// </summary>
        public IList<BRARENEX.Web.Models.Resource.ResourceModel> GeneralResources { get; set; }
        public IList<BRARENEX.Web.Models.CResource.CResourceModel> CompositeResources { get; set; }

    }
}
