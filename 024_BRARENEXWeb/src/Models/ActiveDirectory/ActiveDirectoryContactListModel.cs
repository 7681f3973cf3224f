/*
 * Holds one page of directory contacts for a list view, adding the page's items and a record total
 * to the members inherited from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryContactListModel : PaginationModel
    {
        private int totalRecords;
        private IList<ActiveDirectoryContactModel> activeDirectoryObjects;
        /// <summary>
        /// The getter returns the same list instance that was assigned, and the value stays null
        /// until it is set.
        /// </summary>
        public IList<ActiveDirectoryContactModel> ActiveDirectoryObjects 
		{ 
			set { activeDirectoryObjects = value; } 
			get { return activeDirectoryObjects; }
		}    
        /// <summary>
        /// The total is set separately, and nothing here keeps it equal to the list's count.
        /// </summary>
        public int TotalRecords 
		{ 
			set { totalRecords = value; } 
			get { return totalRecords; }
		}
    }
}
