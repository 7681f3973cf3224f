/*
 * Plain data carriers for paged billing-profile lists and searches, hosting-service selections,
 * and menu items with their search filter. The list and search classes inherit paging fields from
 * PaginationModel, and the service and menu types inherit StatusModel. Apart from property
 * defaults, none of these classes has any behavior.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// Holds one page of BillingProfiles for UserId. TotalRecords is set separately, so it can
    /// differ from the list's own Count.
    /// </summary>
    public class BillingProfilesModel : PaginationModel
    {
        public int UserId { get; set; }
        public IList<BillingProfileModel> BillingProfiles { get; set; }
        public int TotalRecords { get; set; }
    }

    public class BillingProfileSearchModel : PaginationModel
    {
        public string UserName { get; set; }
        public int BillingProfileId { get; set; }
        /// <summary>
        /// Starts true, so a new search has this flag on unless a caller sets it to false.
        /// </summary>
        public bool IncludeUsersProfile { get; set; } = true;
        public int UserId { get; set; }
        public string defaultOnly { get; set; }
        public int CreditCardTypeId { get; set; }
    }

    public class HostingServicesModel : StatusModel
    {
        public IList<HostingServiceModel> HostingServices { get; set; }
    }

    public class HostingServiceModel : StatusModel
    {
        public int HostingServiceId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ServerRole { get; set; }
        /// <summary>
        /// Defaults to true, so each newly built service model starts out checked.
        /// </summary>
        public bool IsChecked { get; set; } = true;
    }


    public class MenuItemsModel : StatusModel
    {
        public IList<MenuItemModel> MenuItems { get; set; }
    }

    public class MenuItemModel : StatusModel
    {
        /// <summary>
        /// The explicit 0 defaults here and on UserId match what an unset int would hold anyway.
        /// </summary>
        public int MenuItemId { get; set; } = 0;
        public int ParentMenuItemId { get; set; } = 0;
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Url { get; set; }
        public string LanguageTag { get; set; }
        public string CssClasses { get; set; }
        public string ResourceId { get; set; }
        public int HostingServiceId { get; set; }
        public int UserId { get; set; } = 0;
        /// <summary>
        /// The kind of menu the item belongs to (as MenuItemSearchModel names it).
        /// </summary>
        public string MenuType { get; set; }
    }

    public class MenuItemSearchModel
    {
        public int UserId { get; set; }
        public string MenuType { get; set; }
        /// <summary>
        /// Starts true, unlike the other fields, which stay at their type defaults in a new search.
        /// </summary>
        public bool ManageableInRole { get; set; } = true;
    }
}
