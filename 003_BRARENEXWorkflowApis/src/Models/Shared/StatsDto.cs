/*
 * Carries one statistics row, a count for a role name set against an overall total, plus inherited
 * status fields.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class StatsDto : StatusDto
    {
        #region Properties
        
        public string RoleName { get; set; }

        public int Count { get; set; }

        public int TotalCount { get; set; }

        #endregion
    }
}
