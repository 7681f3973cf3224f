/*
 * Carries one page of directory groups, adding the group rows, a TotalRecords count, the
 * OrganizationId and the SubOuName to the paging fields inherited from PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryGroupsModel : PaginationModel
    {
        public ActiveDirectoryGroupsModel()
        {
            //Nothing to do
        }

        public IList<ActiveDirectoryGroupModel> ActiveDirectoryObjects { get; set; }
        public int TotalRecords { get; set; }
        public int OrganizationId { get; set; }
        public string SubOuName { get; set; }

    }
}
