/*
 * Derives a theme's CSS classes and paths from Name and Color; for example "Dark" and "Blue" give
 * "dark blue" and "~/Themes/Dark/Blue/".
 */
namespace BRARENEX.Web.Common
{
    using System.Web.WebPages;

    public class ThemeProperties
    {
        public string Name { get; set; }
        public string Color { get; set; }

        public string ThemeBodyClass
        {
            get
            {
                // The result is empty only when both parts are null or empty, and Name "Dark"
                // alone gives "dark " with a trailing space.
                var cl = (Name?.ToLower()).IsEmpty() && (Color?.ToLower()).IsEmpty() ? string.Empty : $"{Name?.ToLower()} {Color?.ToLower()}";
                return cl;
            }
        }
        public string ThemeCompName => (Name + Color).ToLower();
        public string BasePath => $"~/Themes/{Name}/{Color}/";
        public string CSSBasePath => $"{BasePath}Content/css/";
        public string ImagesPath => $"{BasePath}Content/Images/";
        public string ContentImagesPath => $"/Themes/{Name}/{Color}/Content/Images/";
    }
}
