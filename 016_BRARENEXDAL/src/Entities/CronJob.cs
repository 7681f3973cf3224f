using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A scheduled job.
    /// </summary>
    public class CronJob : BusinessBaseObject
    {
        public int CronJobId { get; set; }
    }
}
