using System.Collections.Generic;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Page layout data: title, breadcrumb strings, menu items, untyped button objects.
    /// </summary>
    public class TemplateModel : StatusModel
    {
        /// <summary>
        /// Identifier of the record the page shows.
        /// </summary>
        public int Id { get; set; }

        public string Title { get; set; }
        public List<string> BredCrums { get; set; }
        public IList<MenuItemModel> MenuItems { get; set; }
        public  List<object> Buttons { get; set; }

        /// <summary>
        /// The entity that owns the record the page shows.
        /// </summary>
        public OwnerModel Owner { get; set; }

        /// <summary>
        /// Localized caption <paramref name="key"/> of the messages shared by all pages.
        /// </summary>
        protected string T(string key)
        {
            return Localizer.T("client-msgs", key);
        }
    }
}
