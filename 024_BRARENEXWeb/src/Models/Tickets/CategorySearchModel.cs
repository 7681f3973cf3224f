/*
 * Paging query that can narrow category lookups to one category id.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Tickets
{
    public class CategorySearchModel : PaginationModel
    {
        public int CategoryId { get; set; }

        public CategorySearchModel()
        { }
    }
}
