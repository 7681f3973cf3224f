using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// How a controller's pages are laid out: its list's add section, the width of a list's columns,
    /// the mode a detail page opens in, and the choices its forms offer.
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// Set by a controller whose items are added on a page of their own, not in a section of
        /// the list.
        /// </summary>
        protected bool HideAddSectionButton { get; set; }

        /// <summary>
        /// The column width of a list page's search fields and buttons (a ScreenResolution class).
        /// </summary>
        protected string ColumnsLayout { get; set; } = ScreenResolution.Large;

        /// <summary>
        /// The mode of the page being served: add for an action that adds (its name begins with
        /// "Add"), none otherwise.
        /// </summary>
        protected DetailPageModes? ScreenMode
        {
            get
            {
                var action = RouteData?.Values["action"] as string ?? string.Empty;
                return action.StartsWith("Add", StringComparison.OrdinalIgnoreCase) ? DetailPageModes.add : (DetailPageModes?)null;
            }
        }

        /// <summary>
        /// The languages the panel offers (the back end's system languages), as a form's choices.
        /// </summary>
        protected IEnumerable<SelectListItem> PopulateLanguages()
        {
            var languages = new SettingsServiceClient().GetAllLanguages()?.Languages;
            return (languages ?? new List<Models.Setting.LanguageModel>())
                .Select(l => new SelectListItem { Value = l.LanguageId.ToString(), Text = l.LanguageDisplayName ?? l.LanguageName })
                .ToList();
        }
    }
}
