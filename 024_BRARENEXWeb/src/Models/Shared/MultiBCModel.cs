/*
 * Plain holder for one entry's display text, URL and CSS classes.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class MultiBCModel
    {
        public string Display { get; set; }

        public string Url { get; set; }

        public string CssClasses { get; set; }
    }
}
