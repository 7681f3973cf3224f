/*
 * One resource entry inside a composite resource, carried in UpdateCResourceDto's Resources list.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class CResourceResourceDto
    {
        public int ResourceId { set; get; }
        public string ResourceName { set; get; }
        public string DisplayName { set; get; }
        /// <summary>
        /// Checked by the project's NonZero validation attribute.
        /// </summary>
        [NonZero] public int Quantity { set; get; }
    }
}
