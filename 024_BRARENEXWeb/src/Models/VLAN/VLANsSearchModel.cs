/*
 * Adds a user id filter to the paging state inherited from PaginationModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.VLAN
{
    public class VLANsSearchModel : PaginationModel
    {
        private int _UserId;

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
    }
}
