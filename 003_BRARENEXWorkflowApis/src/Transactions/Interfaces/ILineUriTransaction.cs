using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for phone line URIs and assigning them to users.
    /// </summary>
    public interface ILineUriTransaction

    {
        StatusDto AddLineUri(LineUriDto lineUriDto);
        LineUriListDto ListUserLineUris(LineUriSearchDto searchDetails);
        LineUriDto GetLineUriDetails(int lineUriId);
        /// <summary>
        /// Takes the acting API user alongside the id being deleted.
        /// </summary>
        StatusDto DeleteLineUri(int lineUriId, int apiUserId);
	    StatusDto AssignLineUri2User(AssignLineUriListDto assignUriDto);
    }
}
