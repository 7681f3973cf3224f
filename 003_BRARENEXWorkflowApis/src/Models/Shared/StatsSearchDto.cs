/*
 * Holds the criteria for a statistics query: which owner to report on and which kind of
 * statistics.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class StatsSearchDto
    {
        #region Ctor

        public StatsSearchDto()
        {
        }

        #endregion

        #region Properties

        public int OwnerId { get; set; }

        public string StatsType { get; set; }

        #endregion
    }
}
