using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    /// <summary>
    /// A SharePoint site as its users' actions check it: the server it stands on, its organization and who made it.
    /// The lookup answers one inside another (Result).
    /// </summary>
    public class SharePointServerComponentsListDto : TransactionResultDto
    {
        /// <summary>
        /// The server role the site stands on (0: none).
        /// </summary>
        public int? ServerId { get; set; }
        public SharePointServerComponentDto Server { get; set; }
        public int CreatedById { get; set; }
    }

    public class SharePointServerComponentDto
    {
        public int? OrganizationId { get; set; }
    }
}
