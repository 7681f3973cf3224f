/*
 * A page of ticket categories, with TotalRecords carried beside the list and the inherited paging
 * fields.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Tickets
{
    public class CategoriesModel:PaginationModel
    {
        public CategoriesModel() { }
        public IList<CategoryModel> Categories { get; set; }

        public int TotalRecords { get; set; }
    }
}
