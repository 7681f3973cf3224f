using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// Search criteria for the paged user list; paging values come from PaginationModel.
    /// </summary>
    public class SharePointUsersSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int SiteId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public int OrganizationId { get; set; }
        public string UserName { get; set; }
        public string OrganizationName { get; set; }
    }
    
    public class SharePointUsersModel : PaginationModel
    {
        public IList<SharePointUserModel> SPUsers { get; set; }
        /// <summary>
        /// TotalRecords is the full match count, while SPUsers holds only the current page.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The users as the pages read them; null when the back end refused the list.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public SharePointResponseModel<SharePointUserModel> spResponse { get; set; }
    }
}
