using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Helpers;


namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Reads the panel's menu entries, and reads and writes the custom menu entries an owner adds
    /// to the menu of its own, its users' or all users.
    /// </summary>
    public class MenuTransaction : TransactionBase, IMenuTransaction
    {
        #region Public methods

        /// <summary>
        /// Returns the entries of the menu type (all when none is given), ordered by their
        /// display index; an entry names its parent entry, so they form a tree by id.
        /// </summary>
        public MenuItemsDto GetAllItems(MenuItemSearchDto input)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var menuItems = new MenuItemsDto { IsSuccess = true };
                menuItems.MenuItems = unitOfWork.Repository<MenuItem>()
                    .FindBy(item => string.IsNullOrEmpty(input.MenuType) || item.MenuType == input.MenuType)
                    .OrderBy(item => item.Displayindex).ThenBy(item => item.MenuItemId)
                    .Select(item => new MenuItemDto
                    {
                        MenuItemId = item.MenuItemId,
                        ParentMenuItemId = item.ParentMenuItemId,
                        SystemName = item.SystemName,
                        DisplayName = item.DisplayName,
                        CssClasses = item.CssClasses,
                        Url = item.Url,
                        ResourceId = item.ResourceId,
                        UserId = item.UserId,
                        Displayindex = item.Displayindex
                    }).ToList();
                return menuItems;
            }
        }

        /// <summary>
        /// The custom menu entries the user (input.UserId) sees: its own, those its owner added for
        /// its users, and those added for all users; without a user, all of them.
        /// </summary>
        public CustomMenusDto GetAllCustomItems(CustomMenuSearchDto input)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var user = input.UserId == 0 ? null : unitOfWork.Repository<User>().FirstOrDefault(u => u.UserId == input.UserId);
                var ownerId = user == null ? 0 : user.OwnerId;
                var items = unitOfWork.Repository<CustomMenu>()
                    .FindBy(item => input.UserId == 0 || item.OwnerId == input.UserId || item.AllUsers || (item.MyUsers && item.OwnerId == ownerId))
                    .OrderBy(item => item.MenuItemId)
                    .Select(ToDto).ToList();
                return new CustomMenusDto { IsSuccess = true, CustomMenuItems = items, TotalRecords = items.Count };
            }
        }

        /// <summary>
        /// Adds the custom menu entry (the name of its parent entry taken from the menu) and
        /// returns it with its new id.
        /// </summary>
        public CustomMenuDto AddMenuCustomItems(CustomMenuDto menuItem)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var item = new CustomMenu { AddedBy = menuItem.ApiUserId, DateAdded = DateTime.UtcNow };
                Copy(unitOfWork, menuItem, item);
                unitOfWork.Repository<CustomMenu>().Insert(item);
                unitOfWork.Commit();
                return ToDto(item);
            }
        }

        /// <summary>
        /// Saves the changes to the owner's custom menu entry.
        /// </summary>
        public StatusDto UpdateCustomItems(CustomMenuDto menuItem)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var item = unitOfWork.Repository<CustomMenu>().GetById(menuItem.MenuItemId);
                if (item == null || item.OwnerId != menuItem.OwnerId)
                {
                    return NotFound(menuItem.MenuItemId);
                }
                Copy(unitOfWork, menuItem, item);
                unitOfWork.Repository<CustomMenu>().Update(item);
                unitOfWork.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = item.MenuItemId.ToString(CultureInfo.InvariantCulture) };
            }
        }

        /// <summary>
        /// The custom menu entry, or null when there is none with the id.
        /// </summary>
        public CustomMenuDto GetCustomItemDetails(int menuItemId)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var item = unitOfWork.Repository<CustomMenu>().GetById(menuItemId);
                return item == null ? null : ToDto(item);
            }
        }

        /// <summary>
        /// Removes the user's custom menu entry.
        /// </summary>
        public StatusDto DeleteCustomItem(int menuItemId, int apiUserId)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var item = unitOfWork.Repository<CustomMenu>().GetById(menuItemId);
                if (item == null || item.OwnerId != apiUserId)
                {
                    return NotFound(menuItemId);
                }
                unitOfWork.Repository<CustomMenu>().Delete(item);
                unitOfWork.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = menuItemId.ToString(CultureInfo.InvariantCulture) };
            }
        }

        #endregion

        #region Private methods

        private static void Copy(UnitOfWorkScope unitOfWork, CustomMenuDto from, CustomMenu to)
        {
            var parent = from.ParentMenuItemId == 0 ? null : unitOfWork.Repository<MenuItem>().GetById(from.ParentMenuItemId);
            to.DisplayName = from.DisplayName;
            to.Url = from.Url;
            to.ParentMenuItemId = from.ParentMenuItemId;
            to.ParentMenuItemName = parent == null ? from.ParentMenuItemName : parent.DisplayName;
            to.IsMain = from.IsMain;
            to.VisibleToUsers = from.VisibleToUsers;
            to.IconPath = from.IconPath;
            to.OwnerId = from.OwnerId;
            to.PostHCCredentials = from.PostHCCredentials;
            to.UserNameVar = from.UserNameVar;
            to.UserPasswordVar = from.UserPasswordVar;
            to.MyUsers = from.MyUsers;
            to.AllUsers = from.AllUsers;
        }

        private static CustomMenuDto ToDto(CustomMenu item)
        {
            return new CustomMenuDto
            {
                IsSuccess = true,
                MenuItemId = item.MenuItemId,
                DisplayName = item.DisplayName,
                Url = item.Url,
                ParentMenuItemId = item.ParentMenuItemId,
                ParentMenuItemName = item.ParentMenuItemName,
                IsMain = item.IsMain,
                VisibleToUsers = item.VisibleToUsers,
                IconPath = item.IconPath,
                AddedBy = item.AddedBy,
                OwnerId = item.OwnerId,
                PostHCCredentials = item.PostHCCredentials,
                UserNameVar = item.UserNameVar,
                UserPasswordVar = item.UserPasswordVar,
                DateAdded = item.DateAdded,
                MyUsers = item.MyUsers,
                AllUsers = item.AllUsers
            };
        }

        private static StatusDto NotFound(int menuItemId)
        {
            return new StatusDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = string.Format("The menu item {0} was not found.", menuItemId) };
        }

        #endregion
    }
}
