using System.Collections.Generic;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The signed-in user's claims, the paging of a list, the message a post leaves for the next page
    /// and the quota resources of the signed-in user, as the organization pages read them.
    /// </summary>
    public partial class BaseController
    {
        #region Status

        /// <summary>
        /// The signed-in user as the service clients are handed him (id, name, role).
        /// </summary>
        protected UserContext GetUserClaims()
        {
            var user = CurrentUser;
            return new UserContext { UserId = user.UserId, UserName = user.UserName, RoleId = user.RoleId };
        }

        /// <summary>
        /// The page, page size and sort a list is asked for: the search's own, else the request's page
        /// and the default page size.
        /// </summary>
        protected PaginationModel GetPagerCriteria(PaginationModel search)
        {
            return new PaginationModel
            {
                CurrentPage = search != null && search.CurrentPage > 0 ? search.CurrentPage : CurrentPageIndex,
                PageSize = search != null && search.PageSize > 0 ? search.PageSize : DefaultPageSize,
                SortBy = search?.SortBy,
                SortOrder = search?.SortOrder
            };
        }

        /// <summary>
        /// The status the page's pending alert holds: a failure when an error is pending, with the
        /// alert's message.
        /// </summary>
        protected StatusModel GetStatusModel()
        {
            var message = System.Convert.ToString(TempData.Peek("AlertMessage"));
            var failed = "danger".Equals(TempData.Peek("AlertType"));
            return new StatusModel { IsSuccess = !failed, ErrorDesc = failed ? message : null };
        }

        /// <summary>
        /// Keeps a post's success message (with its title and data) for the page that follows; an
        /// error the post met stays the page's alert.
        /// </summary>
        protected void SetPostSucessMessage(string title, string message, object data)
        {
            if (GetStatusModel().IsSuccess)
            {
                Success(message);
            }
            TempData["PostStatusTitle"] = title;
            TempData["PostStatusData"] = data;
        }

        /// <summary>
        /// The quota resources of the signed-in user (the back end's quota report).
        /// </summary>
        protected IList<QuotaResourceModel> GetOrganizationResources()
        {
            var report = new ReportServiceClient().GetQuotaReport(new QuotaReportSearchModel { UserId = CurrentUserId });
            return report?.ReportResources ?? new List<QuotaResourceModel>();
        }

        #endregion
    }
}
