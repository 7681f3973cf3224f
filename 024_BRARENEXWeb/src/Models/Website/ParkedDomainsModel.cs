/*
 * Adds a ParkedDomainModel list to the PaginationModel fields; the list starts null.
 */
using System.Collections.Generic;
using System.Web;
namespace BRARENEX.Web.Models.Website
{
    public class ParkedDomainsModel : BRARENEX.Web.Models.Shared.PaginationModel
    {
        public System.Collections.Generic.IList<ParkedDomainModel> ParkedDomains { get; set; }

        /// <summary>
        /// This count is set apart from the list and may differ from ParkedDomains.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
