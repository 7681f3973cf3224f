using BRARENEX.Web.Models.Shared;
using System.Collections;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePoint
{
    public class Office365SharePointGroupListModel : PaginationModel
    {
        public Office365SharePointGroupListModel()
        {
        }
        /// <summary>
        /// Items are SharePointGroupModel, not Office365SharePointGroupModel, so group details come
        /// from that type.
        /// </summary>
        public IList<SharePointGroupModel> Groups { get; set; }
        /// <summary>
        /// This is the full count across pages, independent of Groups.Count.
        /// </summary>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The groups as the pages read them; null when the back end refused the list.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public SharePointResponseModel<SharePointGroupModel> spResponse { get; set; }
    }
}
