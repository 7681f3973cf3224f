/*
 * Wraps a list of statistics rows with a record total and the status fields inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class StatsListDto : StatusDto
    {
        #region Ctor

        public StatsListDto()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The empty constructor leaves this null, so a caller must assign a list before adding
        /// rows.
        /// </summary>
        public IList<StatsDto> Stats { get; set; }

        public int TotalRecords { get; set; }

        #endregion
    }
}
