using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.CustomMenu
{
    /// <summary>
    /// One page of menu entries for the list view, with paging state inherited from
    /// PaginationModel.
    /// </summary>
    public class CustomMenusModel : PaginationModel
    {
        private IList<CustomMenuModel> _CustomMenuList;
        public IList<CustomMenuModel> CustomMenuItems
        {
            get
            {
                return this._CustomMenuList;
            }
            set
            {
                this._CustomMenuList = value;
            }
        }

        /// <summary>
        /// Count across all pages, not just CustomMenuItems, so the pager can work out the page
        /// total.
        /// </summary>
        /// <summary>
        /// The menu the listed items belong to (the main menu: items marked IsMain).
        /// </summary>
        public MenuParents MenuParent { get; set; }

        private int _TotalRecords;
        public int TotalRecords
        {
            get
            {
                return this._TotalRecords;
            }
            set
            {
                this._TotalRecords = value;
            }
        }
    }
}
