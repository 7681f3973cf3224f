namespace BRARENEX.Web.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// Whether the panel runs with the shared parts (BRARENEX.Common) of its own version; when
        /// not, an update was left half done and the pages send the user to the error page.
        /// </summary>
        protected bool VersionCompare()
        {
            return typeof(BaseController).Assembly.GetName().Version == typeof(BRARENEX.Common.Helpers.StringHelper).Assembly.GetName().Version;
        }
    }
}
