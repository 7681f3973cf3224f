namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The caller the transactions run for (InvokedFor): its user id.
        /// </summary>
        protected int InvokedFor
        {
            get { return ApiUserId; }
        }

        /// <summary>
        /// The account whose objects the caller reaches: none (0, all) for the host, else the caller's own.
        /// </summary>
        protected int OwnerId
        {
            get { return ConditionalApiUserId; }
        }
    }
}
