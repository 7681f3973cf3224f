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

        public int OrganizationId { get; set; }

        public int? ProjectId { get; set; }

        /// <summary>
        /// The user's SharePoint login.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The body of the list request: the name, or part of it, of the web applications asked about (all when empty).
        /// </summary>
        public string MethodBody { get; set; }
    }
}
