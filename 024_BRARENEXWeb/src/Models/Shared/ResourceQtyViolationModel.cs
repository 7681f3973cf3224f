/*
 * Reports the quantity figures of one resource, known by id and display name, with nested lists
 * for its sub-resources and the affected users.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class ResourceQtyViolationModel
    {
        public int ResourceId { get; set; }
        public string ResourceDisplayName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        public int RemainingQty { get; set; }
        /// <summary>
        /// Both lists stay null until assigned, since no constructor creates them.
        /// </summary>
        public List<SubResourceQtyViolationModel> SubResources { get; set; }
        public List<ResourceQtyViolationAffacteesModel> AffactedUsers { get; set; } 
    }
}
