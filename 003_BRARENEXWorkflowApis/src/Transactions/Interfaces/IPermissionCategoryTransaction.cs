/*
 * Declares listing permission categories from a search dto and updating a category's permissions
 * with a StatusDto as the answer.
 */
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IPermissionCategoryTransaction
    {
        PermissionCategoriesDto GetAllPermisssionCategories(PermissionCategorySearchDto searchDto);
        StatusDto UpdatePermissions(PermissionCategoryDto permissionsCategoryDto);
    }
}
