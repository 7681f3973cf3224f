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
    }
}
