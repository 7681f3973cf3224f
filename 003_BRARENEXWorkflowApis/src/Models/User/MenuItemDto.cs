using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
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
    }

    /// <summary>
    /// Search criteria for one user's menu entries of a given menu type.
    /// </summary>
    public class MenuItemSearchDto : StatusDto
    {
        public string MenuType { set; get; }
        public int UserId { set; get; }
        public int ApiUserId { get; set; }
    }

    /// <summary>
    /// Wraps the menu entries with the shared status fields.
    /// </summary>
    public class MenuItemsDto : StatusDto
    {
        public IList<MenuItemDto> MenuItems { set; get; }
    }
}
