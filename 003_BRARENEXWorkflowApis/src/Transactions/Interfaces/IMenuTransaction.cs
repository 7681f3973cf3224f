/*
 * Declares searching menu items, and listing, adding, updating, reading and deleting custom menu
 * items. Deletion takes the acting API user's id after the item id.
 */
using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IMenuTransaction
    {
        MenuItemsDto GetAllItems(MenuItemSearchDto input);
        CustomMenusDto GetAllCustomItems(CustomMenuSearchDto input);
        CustomMenuDto AddMenuCustomItems(CustomMenuDto menuItem);
        StatusDto UpdateCustomItems(CustomMenuDto menuItem);
        CustomMenuDto GetCustomItemDetails(int menuItemId);
        StatusDto DeleteCustomItem(int menuItemId, int apiUserId);
    }
}
