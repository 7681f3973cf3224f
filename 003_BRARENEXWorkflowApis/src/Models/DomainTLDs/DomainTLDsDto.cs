/*
 * Carries TLDs with a record count and the shared status fields.
 */
#region Using Directives


using System.Web;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainTLDs
{
    public class DomainTLDsDto : StatusDto
    {
        #region Public Properties

        /// <summary>
        /// Unlike the price list, this has no initializer and stays null until set.
        /// </summary>
        public IList<DomainTLDDto> DomainTLDs { get; set; }

        public int TotalRecords { get; set; }

        #endregion
    }
}
