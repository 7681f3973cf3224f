/*
 * Holds a list of group member entries together with a record total, a site id and a group name.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointGroupMemberListModel
    {
        public SharePointGroupMemberListModel()
        {
        }
        /// <summary>
        /// The empty constructor leaves this null until a caller assigns it.
        /// </summary>
        public IList<SharePointGroupMemberModel> SharePointGroupMembers { get; set; }
        public int TotalRecords { get; set; }
        public int SiteId { get; set; }
        public string GroupName { get; set; }
    }
}
