using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Gateway
{
    public class GatewaySearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        /// <summary>
        /// Stays true when the request does not supply this value.
        /// </summary>
        public bool IsHtmlBased { get; set; } = true;
        public string Flag { get; set; }

        /// <summary>
        /// The list's filters: the gateway's name and status (1 activated, 0 not; Int32.MaxValue, the default, for
        /// all), and the names of the user it was listed for.
        /// </summary>
        public string GatewayName { get; set; }
        public int? StatusId { get; set; } = int.MaxValue;
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// The grid's request echo and its page and sorting under the names the list's requests use.
        /// </summary>
        public int sEcho { get; set; }
        public int PageNumber { get { return CurrentPage; } set { CurrentPage = value; } }
        public string SortingName { get { return SortBy; } set { SortBy = value; } }
        public string SortingOrder { get { return SortOrder; } set { SortOrder = value; } }
    }
}
