using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Response carrying a list of access settings plus ServerCount, a separate value that need not
    /// equal the list length.
    /// </summary>
    public class OutlookAnywhrListDto : StatusDto
    {
        /// <summary>
        /// Gets or sets OutlookAnywhrList
        /// </summary>
        public IList<OutlookAnywhrDto> OutlookAnywhrList { get; set; }
  
        /// <summary>
        /// Gets or sets ServerCount
        /// </summary>
        public int ServerCount { get; set; }
    }
}
