/*
 * Holds one page of SoldPlanModel items plus a TotalRecords count, on top of PaginationModel.
 */
using BRARENEX.Common;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Plan
{
    public class SoldPlansModel : PaginationModel
    {
        private List<SoldPlanModel> soldPlans;
        private int totalRecords;
        public List<SoldPlanModel> SoldPlans { get => soldPlans; set => soldPlans = value; }
        /// <summary>
        /// TotalRecords is stored, not computed from SoldPlans.Count.
        /// </summary>
        public int TotalRecords { get => totalRecords; set => totalRecords = value; }
        public SoldPlansModel()
        {
            // The list starts empty, so it is non-null until a caller assigns null.
            SoldPlans = new List<SoldPlanModel>();
        }
    }
}
