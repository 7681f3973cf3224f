/*
 * Carries a list of users with its own TotalRecords count, which is a separate property rather
 * than Users.Count, plus status fields inherited from StatusModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePoint
{
    public class Office365SharePointUserListModel : StatusModel
    {
        public Office365SharePointUserListModel()
        {
        }
        public IList<Office365SharePointUserModel> Users { get; set; }
        public int TotalRecords { get; set; }
    }
}
