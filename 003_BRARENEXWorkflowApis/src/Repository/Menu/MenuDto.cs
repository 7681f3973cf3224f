using System.Collections.Generic;

namespace BRARENEX.DAL.Services.Models.DTO
{
    /// <summary>
    /// A menu entry as IMenuService reads it: a top-level entry holds its submenu.
    /// </summary>
    public class MenuDto
    {
        public int MenuId { get; set; }
        public int? ActivityId { get; set; }
        public bool? IsRestricted { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string RouterLink { get; set; }
        public string Icon { get; set; }
        public string MenuLocationIds { get; set; }
        public int? Weight { get; set; }
        public string DisplayText { get; set; }
        public int? UnReadComments { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondaryColor { get; set; }
        public bool? ShowInPalette { get; set; }
        public List<MenuDto> SubMenu { get; set; } = new List<MenuDto>();
    }
}
