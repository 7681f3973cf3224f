/*
 * Groups SslDto entries with a record count and the StatusDto base.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class SslsDto: StatusDto
    {
        public IList<SslDto> Ssls { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// Leaves Ssls null, and nothing here ties TotalRecords to the list's count.
        /// </summary>
        public SslsDto()
        {
        }
    }
}
