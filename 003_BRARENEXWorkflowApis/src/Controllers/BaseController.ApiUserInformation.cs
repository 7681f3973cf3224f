using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The caller, as the transactions that check who asks take it.
        /// </summary>
        protected ApiUserDto ApiUserInformation
        {
            get { return new ApiUserDto { UserId = ApiUserId }; }
        }
    }
}
