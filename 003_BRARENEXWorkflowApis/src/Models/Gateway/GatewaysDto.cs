/*
 * Holds a list of GatewayDto items and a record count, alongside the members inherited from
 * StatusDto.
 */
#region Namespaces

using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewaysDto : StatusDto
    {
        #region Properties
        public IList<GatewayDto> Gateways { get; set; }

        /// <summary>
        /// Set separately from Gateways, so it need not equal the list's Count.
        /// </summary>
        public int TotalRecords { get; set; }
        #endregion
    }
}
