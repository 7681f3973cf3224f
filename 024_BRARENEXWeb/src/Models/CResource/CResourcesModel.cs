/*
 * Wraps a page of composite resources with a TotalRecords count and inherited paging state; the
 * list stays null until assigned.
 */
namespace BRARENEX.Web.Models.CResource
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    public class CResourcesModel : PaginationModel
    {
        public CResourcesModel()
        {
        }

        public IList<CResourceModel> CompositeResources { get; set; }

        public int TotalRecords { get; set; }
    }
}
