using System;
using System.Data;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Describes one collaboration site. SortBy, SortOrder, CurrentPage and PageSize carry list
    /// paging and sorting beside the site's own fields.
    /// </summary>
    public class SharePointSite : BusinessBaseObject
    {
        public int SPSiteId { get; set; }
        public string SPHostHeader { get; set; }
        public string SPDomain { get; set; }
        public int ServerRoleId { get; set; }
        public int MaxDatabaseSize { get; set; }
        public int SPUserUsage { get; set; }
        public int SPGroupUsage { get; set; }
        public bool IsSubSite { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// Decimal rather than int, so storage usage can hold fractional amounts while
        /// MaxDatabaseSize stays whole.
        /// </summary>
        public decimal DBStorageUsage { get; set; }
        public int OrganizationId { get; set; }
        public int CResourceId { get; set; }
        public bool IsDeleted { get; set; }
        public int ParentSiteId { get; set; }
        public string SitePath { get; set; }
        public string SiteUrl { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public int TotalSiteUsers { get; set; }
        public string MSOLId { get; set; }
        public string OrganizationName { get; set; }
        public string OwnerName { get; set; }
        public bool IsSSLSite { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Delete { get; set; }
        public string SearchString { get; set; }
        public int SiteId { get; set; }
        public string SiteLoginName { get; set; }
        public string SiteName { get; set; }
        public string SiteURL { get; set; }
        public int TenantId { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }


        public override bool MapData(DataRow row)
        {

            return true;
        }

    }
}
