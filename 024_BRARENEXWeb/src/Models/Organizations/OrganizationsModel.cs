/*
 * Holds a list of organizations with a record count, alongside the paging values inherited from
 * PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Organizations
{
    public class OrganizationsModel : PaginationModel
    {
        public IList<OrganizationModel> Organizations { get; set; }

        public int TotalRecords { get; set; }
    }
}
