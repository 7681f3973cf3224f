using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Services.Domain.Interfaces.Menu;
using BRARENEX.DAL.Services.Models.DTO;
using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using Dapper;

namespace BRARENEX.DAL.Services.Domain.Menu
{
    /// <summary>
    /// The menu's data over the unit of work it is made on: the menu tree from the MenuItem
    /// entries, the custom menu entries (CustomMenu) and their links in the CM.Menu* tables.
    /// </summary>
    public class MenuService : IMenuService
    {
        #region Fields

        private readonly UnitOfWorkScope _unitOfWork;

        #endregion

        #region Constructors

        public MenuService(UnitOfWorkScope unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The top-level entries of the menu type (all types when none is given), each holding
        /// the entries whose parent it is.
        /// </summary>
        public IList<MenuDto> GetMenuItems(MenuItemSearchDto input)
        {
            var items = _unitOfWork.Repository<MenuItem>()
                .FindBy(item => string.IsNullOrEmpty(input.MenuType) || item.MenuType == input.MenuType).ToList();
            return items.Where(item => item.ParentMenuItemId == 0).Select(item =>
            {
                var menu = ToMenu(item);
                menu.SubMenu = items.Where(sub => sub.ParentMenuItemId == item.MenuItemId).Select(ToMenu).ToList();
                return menu;
            }).ToList();
        }

        /// <summary>
        /// The custom menu entries the user (input.UserId) sees: those linked to it; of those linked to no user, its
        /// own, its owner's shown to the owner's users (MyUsers or AllUsers) and those of the owners above shown to
        /// all their users (AllUsers). Without a user, all of them.
        /// </summary>
        public IList<CustomMenuDto> GetAllCustomMenuItems(CustomMenuSearchDto input)
        {
            var owners = new List<int>();
            var users = _unitOfWork.Repository<User>().GetAll().ToList();
            for (var user = users.FirstOrDefault(u => u.UserId == input.UserId); user != null && user.OwnerId != 0 && !owners.Contains(user.OwnerId); user = users.FirstOrDefault(u => u.UserId == user.OwnerId))
            {
                owners.Add(user.OwnerId);
            }
            return _unitOfWork.Repository<CustomMenu>().GetAll().OrderBy(item => item.MenuItemId).Select(ToDto)
                .Where(item => input.UserId == 0 || (item.Users.Count == 0
                    ? item.OwnerId == input.UserId || (owners.Count > 0 && owners[0] == item.OwnerId && (item.MyUsers || item.AllUsers)) || (owners.Contains(item.OwnerId) && item.AllUsers)
                    : item.Users.Any(user => user.id == input.UserId)))
                .ToList();
        }

        public CustomMenuDto AddMenuCustomItems(MenuItemDto menuItem)
        {
            var item = new CustomMenu { AddedBy = menuItem.LastModifiedBy ?? 0, DateAdded = DateTime.UtcNow };
            Copy(menuItem, item);
            _unitOfWork.Repository<CustomMenu>().Insert(item);
            return ToDto(item);
        }

        /// <summary>
        /// Saves the entry's name, link and icon; an entry that is not there answers without an id. The entry keeps
        /// its owner, whoever edits it.
        /// </summary>
        public CustomMenuDto UpdateMenuCustomItems(MenuItemDto menuItem)
        {
            var item = _unitOfWork.Repository<CustomMenu>().GetById(menuItem.MenuItemId);
            if (item == null)
            {
                return new CustomMenuDto();
            }
            menuItem.UserId = item.OwnerId;
            Copy(menuItem, item);
            _unitOfWork.Repository<CustomMenu>().Update(item);
            return ToDto(item);
        }

        /// <summary>
        /// The entry with its links, or null when there is none with the id.
        /// </summary>
        public CustomMenuDto GetCustomMenuItemDetails(int menuItemId)
        {
            var item = _unitOfWork.Repository<CustomMenu>().GetById(menuItemId);
            return item == null ? null : ToDto(item);
        }

        public StatusDto DeleteMenuCustomItems(MenuItemDto menuItem)
        {
            var item = _unitOfWork.Repository<CustomMenu>().GetById(menuItem.MenuItemId);
            if (item != null)
            {
                _unitOfWork.Repository<CustomMenu>().Delete(item);
            }
            return new StatusDto { IsSuccess = item != null };
        }

        /// <summary>
        /// Runs the statement's SQL on its connection in the unit of work's transaction, and
        /// answers the first column of the first row (default when there is none).
        /// </summary>
        public T ExecuteRawSQLQuery<T>(Statement<DatabaseEntity> statement)
        {
            return statement.Connection.ExecuteScalar<T>(statement.QueryString, transaction: _unitOfWork.Transaction);
        }

        #endregion

        #region Private methods

        private static MenuDto ToMenu(MenuItem item)
        {
            return new MenuDto
            {
                MenuId = item.MenuItemId,
                Name = item.SystemName,
                DisplayText = item.DisplayName,
                Url = item.Url,
                Icon = item.CssClasses,
                Weight = item.Displayindex
            };
        }

        private static void Copy(MenuItemDto from, CustomMenu to)
        {
            to.DisplayName = from.DisplayName;
            to.Url = from.Url;
            to.IconPath = from.CssClasses;
            to.IsMain = from.IsMain;
            to.OwnerId = from.UserId;
            to.ParentMenuItemName = from.ParentMenuItemName;
            to.MyUsers = from.MyUsers;
            to.AllUsers = from.AllUsers;
            to.PostHCCredentials = from.PostHCCredentials;
            to.UserNameVar = from.UserNameVar;
            to.UserPasswordVar = from.UserPasswordVar;
        }

        private CustomMenuDto ToDto(CustomMenu item)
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
                DateAdded = item.DateAdded,
                MyUsers = item.MyUsers,
                AllUsers = item.AllUsers,
                PostHCCredentials = item.PostHCCredentials,
                UserNameVar = item.UserNameVar,
                UserPasswordVar = item.UserPasswordVar,
                Tags = Links(item.MenuItemId, "MenuTags", "TagId"),
                Locations = Links(item.MenuItemId, "MenuLocations", "LocationId"),
                Teams = Links(item.MenuItemId, "MenuTeams", "TeamId"),
                CareTeams = Links(item.MenuItemId, "MenuCareTeams", "CareTeamId"),
                Users = Links(item.MenuItemId, "MenuUsers", "UserId")
            };
        }

        private List<CustomMenuLinkDto> Links(int menuId, string table, string column)
        {
            return _unitOfWork.Query<CustomMenuLinkDto>(string.Format("SELECT {1} AS id FROM CM.{0} WHERE MenuId = @menuId ORDER BY {1}", table, column), new { menuId }).ToList();
        }

        #endregion
    }
}
