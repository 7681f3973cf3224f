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

        // The skype-server routes' forms of the members above.
        System.Collections.Generic.IList<LineUriDto> AddLineUriAssignment(LineUriDto lineUriDto);
        System.Collections.Generic.IList<LineUriDto> ListUserLineUris();
        System.Collections.Generic.IList<LineUriDto> ListUserLineUris(int userId, string uri);
        StatusDto AssignUserLineUri(AssignLineUriListDto assignUriDto);

        /// <summary>
        /// Whether the line URI exists and is the organization's, free or already the user's.
        /// </summary>
        bool IsLineUriAvailableForOrganization(int lineUriId, int organizationId, int skypeUserId);

        /// <summary>
        /// The line URIs a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        System.Collections.Generic.IList<LineUriDto> LineUriList { get; set; }

        /// <summary>
        /// Load every line URI, or those of the organization's owner, into LineUriList.
        /// </summary>
        System.Collections.Generic.IList<LineUriDto> GetAllLineUri();
        System.Collections.Generic.IList<LineUriDto> GetLineUriForOrg(int organizationId);
    }
}
