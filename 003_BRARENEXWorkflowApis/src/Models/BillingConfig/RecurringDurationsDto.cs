/*
 * Response shape for a list of recurring durations with a total count that is set apart from the
 * list's own length.
 */
namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Collections.Generic;
    using System.Web;

    public class RecurringDurationsDto : StatusDto
    {
        #region Public Properties

        public IList<RecurringDurationDto> RecurringDurations { get; set; }

        public int TotalRecords { get; set; }
        #endregion
    }
}
