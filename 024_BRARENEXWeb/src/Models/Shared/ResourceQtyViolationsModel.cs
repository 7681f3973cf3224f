/*
 * Plain data holders for a resource-quantity violation report: quantity figures per resource,
 * quantity figures per affected user, and a report that adds a list of violated resources to its
 * inherited status fields.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class SubResourceQtyViolationModel
    {
        public int ResourceId { get; set; }
		public string ResourceDisplayName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        /// <summary>
        /// A stored value, not computed from the other quantities.
        /// </summary>
        public int RemainingQty { get; set; }
    }

    public class ResourceQtyViolationAffacteesModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
    }

    public class ResourceQtyViolationReportModel : StatusModel
    {
        public ResourceQtyViolationReportModel()
        {
            // Starts empty so callers can add entries without a null check.
            this.ViolatedResources = new List<ResourceQtyViolationModel>();
        }

        public List<ResourceQtyViolationModel> ViolatedResources { get; set; }
    }
}
