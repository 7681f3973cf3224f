/*
 * Holds one price of a TLD for a given number of years, tied to its TLD and user, with the shared
 * status fields.
 */
#region Using Directives


using BRARENEX.Workflow.Apis.Models.Shared;

using System.Runtime.Serialization;
using System.Web;
#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainTLDs
{
    public class DomainTLDPriceDto : StatusDto
    {
        #region Public Properties

        public int TLDIdPriceId { get; set; }
        public int Year { get; set; }
        public double Price { get; set; }
        public string TLDName { get; set; }
        /// <summary>
        /// Defaults to true, so a price counts as a renewal price unless this is set.
        /// </summary>
        public bool IsRenewPrice { get; set; } = true;
        public int TLDId { get; set; }
        public int UserId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        #endregion
    }
}
