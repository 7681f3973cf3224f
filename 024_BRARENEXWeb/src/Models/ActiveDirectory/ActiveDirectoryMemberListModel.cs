/*
 * Carries one page of directory members for display. It adds the member rows and several layout
 * flags to the paging data inherited from PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryMemberListModel : PaginationModel
    {
        public ActiveDirectoryMemberListModel()
        {
            // A new instance starts with an empty list rather than null, so callers can add to or
            // loop over Members at once.
            Members = new List<ActiveDirectoryMemberModel>();
        }
        public IList<ActiveDirectoryMemberModel> Members { get; set; }
        public int ActiveDirectoryObjectId { get; set; }
        public int OrganizationId { get; set; }
        public bool IsCustomHeading { get; set; }
        public bool IsSingleColumn { get; set; }
        public bool IsSingleColumnWith2Values { get; set; }
        public int PublicFolderId { get; set; }
        public int TotalRecords { get; set; }
    }

}
