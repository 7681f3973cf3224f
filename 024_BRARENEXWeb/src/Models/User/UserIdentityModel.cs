using System.Collections.Generic;
using System.Linq;
using System;
using System.Web;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// The signed-in user as the panel keeps him in the session: id, name, role, the back end's
    /// token and his main menu.
    /// </summary>
    public class UserIdentityModel
    {
        private IList<MainMenuModel> _mainMenu;

        public int UserId { get; set; }
        public string UserName { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// The token the back end issued at sign-in.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// The user's menu items (read from the back end when first asked for).
        /// </summary>
        public IList<MainMenuModel> MainMenu
        {
            get
            {
                return _mainMenu ?? (_mainMenu = new List<MainMenuModel>
                {
                    new MainMenuModel { Menus = new MenuItemsServiceClient().GetMenuItems(new MenuItemSearchModel { UserId = UserId }).MenuItems ?? new List<MenuItemModel>() }
                });
            }
            set { _mainMenu = value; }
        }

        /// <summary>
        /// The signed-in user of the session (the values sign-in keeps); null when no one is signed in.
        /// </summary>
        public static UserIdentityModel FromSession(HttpSessionStateBase session)
        {
            var token = session == null ? null : Convert.ToString(session[CommonConstants.UserTokenPropertyName]);
            return string.IsNullOrEmpty(token) ? null : new UserIdentityModel
            {
                UserId = Convert.ToInt32(session[CommonConstants.LoginedUserIdPropertyName]),
                UserName = Convert.ToString(session[CommonConstants.UserNamePropertyName]),
                RoleId = Convert.ToInt32(session[CommonConstants.UserRoleIdPropertyName]),
                AccessToken = token
            };
        }
    }

    /// <summary>
    /// A main menu and its items.
    /// </summary>
    public class MainMenuModel
    {
        public IList<MenuItemModel> Menus { get; set; } = new List<MenuItemModel>();
    }
}
