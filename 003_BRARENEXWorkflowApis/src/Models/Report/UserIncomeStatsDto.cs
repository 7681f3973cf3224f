using System.Collections.Generic;
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class UserIncomeStatsDto : StatusDto
    {
        /// <summary>
        /// Null until assigned, since there is no initializer.
        /// </summary>
        public List<UserIncomeStatsDurationWiseDto> IncomeStats { get; set; }
    }

    /// <summary>
    /// One user's income by period, as BiilingStatsDurationWiseDto gives an owner's.
    /// </summary>
    public class UserIncomeStatsDurationWiseDto : StatusDto
    {
        public int UserId { get; set; }
        public List<BiilingStateDurationDto> IncomeStats { get; set; }
    }
}
