using System.Web;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// What the page being rendered shows of itself, for the current request.
    /// </summary>
    public static class CurrentPage
    {
        private const string SubTitleKey = "CurrentPage.SubTitle";

        /// <summary>
        /// The page's sub title, shown under its title.
        /// </summary>
        public static string SubTitle
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Items[SubTitleKey] as string; }
        }

        public static void SetSubTitle(string subTitle)
        {
            if (HttpContext.Current != null)
                HttpContext.Current.Items[SubTitleKey] = subTitle;
        }
    }
}
