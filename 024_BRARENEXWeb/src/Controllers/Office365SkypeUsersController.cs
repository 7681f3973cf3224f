/*
 * An ASP.NET MVC controller derived from BaseController whose one field, an
 * Office365SharePointUsersServiceClient, is created in its constructor; the class declares no
 * action methods of its own.
 */
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session access lets requests from the same session run concurrently, but session
    /// changes made during these requests are not saved.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class Office365SkypeUsersController : BaseController
    {
        readonly Office365SharePointUsersServiceClient _office365SharePointUserServiceClient;

        public Office365SkypeUsersController()
        {
            // The client is built per controller instance.
            _office365SharePointUserServiceClient = new Office365SharePointUsersServiceClient();
        }

    }
}
