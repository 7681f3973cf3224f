/*
 * Adds a HostHeaderModel list to the inherited PaginationModel fields; the list starts null.
 */
using System.Collections.Generic;
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class HostHeadersModel : BRARENEX.Web.Models.Shared.PaginationModel
    {
        public System.Collections.Generic.IList<HostHeaderModel> HostHeaders { get; set; }
    }
}
