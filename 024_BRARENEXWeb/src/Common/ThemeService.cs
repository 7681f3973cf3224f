using System.Configuration;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Gives the theme the panel is shown in.
    /// </summary>
    public class ThemeService : BaseService
    {
        /// <summary>
        /// The theme set in the appSettings ("ThemeName" and "ThemeColor"); a part not set stays null.
        /// </summary>
        public ThemeProperties GetThemeProperties()
        {
            return new ThemeProperties
            {
                Name = ConfigurationManager.AppSettings["ThemeName"],
                Color = ConfigurationManager.AppSettings["ThemeColor"]
            };
        }
    }
}
