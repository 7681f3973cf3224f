using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Search filter for organization sync listings, paged through PaginationModel.
    /// </summary>
    public class OrganizationSyncSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// Free-form string; no format is enforced here.
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// The DD filter of the organization list (empty for all).
        /// </summary>
        public string DD { get; set; }
    }
}
