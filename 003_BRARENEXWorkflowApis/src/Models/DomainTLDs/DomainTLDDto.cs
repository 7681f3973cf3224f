#region Using Directives


using BRARENEX.Workflow.Apis.Models.Shared;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainTLDs
{
    /// <summary>
    /// Top-level domain entry with its base, renewal and transfer prices plus any per-year price
    /// rows; inherits status reporting from StatusDto.
    /// </summary>
    public class DomainTLDDto : StatusDto
    {
        #region Public Properties

        public int TLDId { get; set; }
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public string DomainRegistrar { get; set; }
        public string TLDName { get; set; }
        public double  Price { get; set; }
        public double RenewalPrice { get; set; }
        public double TransferPrice { get; set; }
        public IList<DomainTLDPriceDto> TLDPrices { get; set; }
        public int MinYear { get; set; }
        public int MaxYear { get; set; }
        public double RestoreCost { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public bool IsStarred { get; set; }
        /// <summary>
        /// Whether the TLD is offered for incoming transfers.
        /// </summary>
        public bool Transfer { get; set; }
        /// <summary>
        /// Whether the update carries the TLD's new prices to the domains ordered under it.
        /// </summary>
        public bool IsSyncDomainsInList { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so it is never read from or written to the
        /// wire by that serializer.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        #endregion
    }
}
