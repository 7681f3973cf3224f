namespace BRARENEX.Web.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The signed-in user's id and role name (from the session).
        /// </summary>
        protected int CurrentUserId => CurrentUser.UserId;

        /// <summary>
        /// The signed-in user's id and name, as the virtual machine pages hand them to their service clients.
        /// </summary>
        protected int UserId => CurrentUser.UserId;

        protected string UserName => CurrentUser.UserName;

        protected string roleName => CurrentUser.RoleName;

        /// <summary>
        /// The organization the request is made for (its organizationId value; 0 when it names none).
        /// </summary>
        protected int CurrentOrganizationId
        {
            get
            {
                int organizationId;
                int.TryParse(Request["organizationId"], out organizationId);
                return organizationId;
            }
        }
    }
}
