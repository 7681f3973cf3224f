using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Response list of application services with a total count for paging.
    /// </summary>
    public class SkypeApplicationServicesListDto : StatusDto
    {
        /// <summary>
        /// Public field with no default; null until filled, unlike the lazily created list in the
        /// assign request.
        /// </summary>
        public IList<SkypeApplicationServiceDto> ApplicationServices;

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }
    }
}
