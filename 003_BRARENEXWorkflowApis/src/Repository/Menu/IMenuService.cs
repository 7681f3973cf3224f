using System.Collections.Generic;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Services.Models.DTO;
using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.DAL.Services.Domain.Interfaces.Menu
{
    /// <summary>
    /// The menu's data on a unit of work (UnitOfWorkScope.GetService): the panel's menu tree and
    /// the custom menu entries with their links.
    /// </summary>
    public interface IMenuService
    {
        IList<MenuDto> GetMenuItems(MenuItemSearchDto input);
        IList<CustomMenuDto> GetAllCustomMenuItems(CustomMenuSearchDto input);
        CustomMenuDto AddMenuCustomItems(MenuItemDto menuItem);
        CustomMenuDto UpdateMenuCustomItems(MenuItemDto menuItem);
        CustomMenuDto GetCustomMenuItemDetails(int menuItemId);
        StatusDto DeleteMenuCustomItems(MenuItemDto menuItem);
        T ExecuteRawSQLQuery<T>(Statement<DatabaseEntity> statement);
    }
}
