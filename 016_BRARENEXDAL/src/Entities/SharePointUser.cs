/*
 * Holds one user record as plain auto-properties on a BusinessBaseObject subclass, along with sort
 * and paging settings. The only logic is a MapData override, which does not read its row.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SharePointUser : BusinessBaseObject
    {
        /// <summary>
        /// No constructor or initializer sets anything, so the int properties such as SPUserId,
        /// OrganizationId and SiteId start at 0 and the string ones start at null.
        /// </summary>
        public int SPUserId
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string UserEmailAddress
        {
            get;
            set;
        }

        public string UserPassword
        {
            get;
            set;
        }

        public string UserLogin
        {
            get;
            set;
        }

        public int OrganizationId
        {
            get;
            set;
        }

        public int SiteId
        {
            get;
            set;
        }

        public int CResourceId
        {
            get;
            set;
        }

        public int AddedBy
        {
            get;
            set;
        }

        public int ModifiedBy
        {
            get;
            set;
        }

        public string MSOLId
        {
            get;
            set;
        }

        public string Flag
        {
            get;
            set;
        }

        public int OwnerId
        {
            get;
            set;
        }

        public int ServerRoleId
        {
            get;
            set;
        }

        /// <summary>
        /// SortOrder, SortBy, CurrentPage and PageSize sit beside the record fields, so one
        /// instance carries both the user's data and the sort and page settings. Nothing here
        /// checks their ranges, so a PageSize or CurrentPage of 0 or less passes through unchanged.
        /// </summary>
        public string SortOrder
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        public int CurrentPage
        {
            get;
            set;
        }

        public int PageSize
        {
            get;
            set;
        }
        public string ChildId { get; set; }
        public int CustomerId { get; set; }
        public string Description { get; set; }
        public int ListId { get; set; }
        public string Name { get; set; }
        public int SiteCollectionId { get; set; }
        public string UUID { get; set; }
        public string UserType { get; set; }


        /// <summary>
        /// Returns true without reading row, so no property is filled from a DataRow here and every
        /// value must be assigned directly.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
