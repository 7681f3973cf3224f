/*
 * Holds plan search criteria together with the paging members inherited from PaginationModel.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Plan
{
    public class PlanSearchModel : PaginationModel
    {
        public string DisplayName { get; set; }
        /// <summary>
        /// PlanDetails, IsImport and IsPurchaseAPlan start as true, so they stay on unless
        /// something sets them to false.
        /// </summary>
        public bool PlanDetails { get; set; } = true;
        public int OwnerId { get; set; }
        public bool IsImport { get; set; } = true;
        public bool IsPurchaseAPlan { get; set; } = true;
        public string Flag { get; set; }
        public int PlanId { get; set; }
    }
}
