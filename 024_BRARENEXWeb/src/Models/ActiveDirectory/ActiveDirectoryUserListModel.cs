/*
 * Holds one page of directory users, adding the items and a record total to the members inherited
 * from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryUserListModel : PaginationModel
    {
        private IList<ActiveDirectoryUserModel> activeDirectoryObjects;
        public IList<ActiveDirectoryUserModel> ActiveDirectoryObjects 
		{ 
			set { activeDirectoryObjects = value; } 
			get { return activeDirectoryObjects; }
		}        
        /// <summary>
        /// This is an auto-property, unlike the contact list's backing field, and nothing here ties
        /// it to the list's count.
        /// </summary>
        public int TotalRecords { set; get; }
    }
}
