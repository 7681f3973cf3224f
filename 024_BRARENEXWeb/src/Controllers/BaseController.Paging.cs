using BRARENEX.Web.Common.Constants;

namespace BRARENEX.Web.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The page of a list the request asks for (its "page" value; the first page, 1, when it
        /// names none).
        /// </summary>
        protected int CurrentPageIndex
        {
            get
            {
                int page;
                return int.TryParse(Request?.Params["page"], out page) && page > 0 ? page : 1;
            }
        }

        /// <summary>
        /// The number of rows of a list's page.
        /// </summary>
        protected int DefaultPageSize => WebConstants.DefaultPageSize;
    }
}
