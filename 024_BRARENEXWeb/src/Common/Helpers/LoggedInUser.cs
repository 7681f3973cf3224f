using System.Web;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// What the signed-in user is doing in the panel, kept in the session.
    /// </summary>
    public static class LoggedInUser
    {
        /// <summary>
        /// The side menu's item of the page the user is viewing (a NavigationMenuConst name).
        /// </summary>
        public static string CurrentViewUser
        {
            get { return HttpContext.Current?.Session?["CurrentViewUser"] as string; }
            set
            {
                if (HttpContext.Current?.Session != null)
                {
                    HttpContext.Current.Session["CurrentViewUser"] = value;
                }
            }
        }
    }
}
