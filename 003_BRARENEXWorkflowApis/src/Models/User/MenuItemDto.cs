using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web.Compilation;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.User
{
    public class MenuItemDto : StatusDto
    {
        public int MenuItemId { get; set; }
        /// <summary>
        /// Links an entry to its parent entry, so entries form a tree by id.
        /// </summary>
        public int ParentMenuItemId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string CssClasses { get; set; }       
        public string Url { get; set; }
        public string ResourceId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Sort key for showing entries in order.
        /// </summary>
        public int Displayindex { get; set; }

        #region Menu tree (MenuTransaction)

        /// <summary>
        /// The names the menu tree is built under (MenuTransaction); each of the first five is
        /// the member above of another name.
        /// </summary>
        [IgnoreDataMember]
        public int Id { get { return MenuItemId; } set { MenuItemId = value; } }
        [IgnoreDataMember]
        public string Name { get { return SystemName; } set { SystemName = value; } }
        [IgnoreDataMember]
        public string DisplayText { get { return DisplayName; } set { DisplayName = value; } }
        [IgnoreDataMember]
        public string Icon { get { return CssClasses; } set { CssClasses = value; } }
        [IgnoreDataMember]
        public int? Weight { get { return Displayindex; } set { Displayindex = value ?? 0; } }
        public int? ActivityId { get; set; }
        public bool? IsRestricted { get; set; }
        public string RouterLink { get; set; }
        public string MenuLocationIds { get; set; }
        public int? UnReadComments { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondaryColor { get; set; }
        public bool? ShowInPalette { get; set; }
        /// <summary>
        /// A custom entry shown in the main menu.
        /// </summary>
        public bool IsMain { get; set; }
        /// <summary>
        /// A custom entry's parent menu and whom it is shown to besides its owner (UserId): the
        /// owner's own users, or every user below the owner.
        /// </summary>
        public string ParentMenuItemName { get; set; }
        public bool MyUsers { get; set; }
        public bool AllUsers { get; set; }
        /// <summary>
        /// A custom entry posts the panel user's name and password to its link under these field names.
        /// </summary>
        public bool PostHCCredentials { get; set; }
        public string UserNameVar { get; set; }
        public string UserPasswordVar { get; set; }
        public int? LastModifiedBy { get; set; }
        public List<MenuItemDto> SubMenu { get; set; } = new List<MenuItemDto>();

        #endregion
    }

    /// <summary>
    /// Search criteria for one user's menu entries of a given menu type.
    /// </summary>
    public class MenuItemSearchDto : StatusDto
    {
        public string MenuType { set; get; }
        public int UserId { set; get; }
        public int ApiUserId { get; set; }
        /// <summary>
        /// When false, the menu answers every ShowInPalette flag cleared.
        /// </summary>
        public bool CanShowItemsInPalette { get; set; }
    }

    /// <summary>
    /// Wraps the menu entries with the shared status fields.
    /// </summary>
    public class MenuItemsDto : StatusDto
    {
        public List<MenuItemDto> MenuItems { set; get; }
    }
}
