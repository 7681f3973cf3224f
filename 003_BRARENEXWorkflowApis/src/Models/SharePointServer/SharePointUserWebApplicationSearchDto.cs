namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Shared;
    using System.Runtime.Serialization;

    public class SharePointUserWebApplicationSearchDto : PaginationDto
    {
        /// <summary>
        /// Skipped by data-contract serialization, so UserId and ServerRoleId must be set on the
        /// server side rather than taken from the request body.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }
}
