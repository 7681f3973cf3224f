using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CustomMenu;

namespace BRARENEX.Web.Common.CacheProviders
{
    /// <summary>
    /// The lists the panel's pages share, as the back end gives them.
    /// </summary>
    public class DataCacheProvider
    {
        /// <summary>
        /// The signed-in user's custom menu items under the menu the filter names (the main menu: the items marked
        /// IsMain); none when the back end gives none.
        /// </summary>
        public IList<CustomMenuModel> GetCustomMenuItemsByLessHitCount(CustomMenusModel filter)
        {
            var key = CustomMenuItemsKey + SessionObjects.LoginedUserId;
            var items = HttpRuntime.Cache[key] as CustomMenusModel;
            if (items == null)
            {
                items = new MenuItemsServiceClient().GetAllCustomMenuItems(new CustomMenuSearchModel { UserId = SessionObjects.LoginedUserId });
                if (items != null)
                {
                    HttpRuntime.Cache.Insert(key, items, null, DateTime.UtcNow.AddMinutes(20), Cache.NoSlidingExpiration);
                }
            }
            return (items?.CustomMenuItems ?? new List<CustomMenuModel>())
                .Where(item => item.IsMain == (filter.MenuParent == MenuParents.MainMenu))
                .ToList();
        }

        /// <summary>
        /// Drops the custom menu items kept for the signed-in user, or for every user (an owner's
        /// entries show in its users' menus too), so that the next page reads them anew.
        /// </summary>
        public void InvalidateCustomMenuItemCache(bool allUsers)
        {
            var keys = new List<string>();
            foreach (System.Collections.DictionaryEntry entry in HttpRuntime.Cache)
            {
                var key = (string)entry.Key;
                if (allUsers ? key.StartsWith(CustomMenuItemsKey, StringComparison.Ordinal) : key == CustomMenuItemsKey + SessionObjects.LoginedUserId)
                {
                    keys.Add(key);
                }
            }
            keys.ForEach(key => HttpRuntime.Cache.Remove(key));
        }

        private const string CustomMenuItemsKey = "CustomMenuItems:";
    }
}
