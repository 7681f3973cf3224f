/*
 * Adds owner and user-role ids to PaginationModel for permission category searches.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PermissionCategorySearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int UserRoleId { get; set; }
    }
}
