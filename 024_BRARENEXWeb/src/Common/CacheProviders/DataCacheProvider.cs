using System.Collections.Generic;
using System.Linq;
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
            var items = new MenuItemsServiceClient().GetAllCustomMenuItems(new CustomMenuSearchModel { UserId = SessionObjects.LoginedUserId });
            return (items?.CustomMenuItems ?? new List<CustomMenuModel>())
                .Where(item => item.IsMain == (filter.MenuParent == MenuParents.MainMenu))
                .ToList();
        }
    }
}
