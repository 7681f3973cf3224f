#region Using Directives

using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
#endregion

namespace BRARENEX.Web.Models.NatIpAddress
{
    /// <summary>
    /// One page of mappings plus paging state.
    /// </summary>
    public class NatIpAddressesModel : PaginationModel
    {
        public IList<NatIpAddressModel> NatIpAddresses { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// Count across all pages, not the size of NatIpAddresses.
        /// </summary>
        public int TotalRecords { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// The count of the list page, as its pager gives it.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// The layout of the list's pages.
        /// </summary>
        public string Layout { get; set; }
    }
}
