/*
 * Carries a page of VLANModel records together with TotalRecords, which is stored independently of
 * the list and so can exceed VLANList's count; paging state comes from PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.VLAN
{
    public class VLANsModel : PaginationModel
    {
        private IList<VLANModel> _VLANList;
        private int _TotalRecords;

        public IList<VLANModel> VLANList
        {
            get
            {
                return _VLANList;
            }
            set
            {
                _VLANList = value;
            }
        }

        public int TotalRecords
        {
            get
            {
                return _TotalRecords;
            }
            set
            {
                _TotalRecords = value;
            }
        }
    }
}
