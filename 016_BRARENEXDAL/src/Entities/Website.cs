/*
 * Carries one website's hosting, server, owner, feature and usage values together with search,
 * sort and paging inputs, so one object serves both as a record and as a paged query request.
 * Every value is a settable property with no checks, and MapData leaves them untouched.
 */
using System;
using System.Data;

using BRARENEX.DAL.Core.Base;
using Contracts;


namespace BRARENEX.DAL.Entities
{
    public class Website : BusinessBaseObject, IPagedRequest
    {
        #region Propeties
        public int WebsiteId { get; set; }
        public int OwnerId { get; set; }
        public string WebsiteName { get; set; }
        public string ServerName { get; set; }
        public string ServerType { get; set; }
        public string ServerIp { get; set; }
        public int ServerRoleId { get; set; }
        public int ServerId { get; set; }
        public int CResourceId { get; set; }
        public string IpAddress { get; set; }
        public string RootFolderPath { get; set; }
        public string ProviderName { get; set; }
        public string Flag { get; set; }
        public string OwnerName { get; set; }

        public bool IsNameBased { get; set; }
        public int IsSubDomainSites { get; set; }
        public int IsNameBasedSites { get; set; }

        public string DotnetVersion { get; set; }
        public string PHPVersion { get; set; }
        public bool PerlEnabled { get; set; }
        public bool ColdFusionEnabled { get; set; }
        public bool StatsEnabled { get; set; }
        public bool SubDomain { get; set; }
        public bool IsDedicated { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable dates default to DateTime.MinValue when never set, unlike SearchDate below,
        /// which stays null.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public DateTime DateAdded { get; set; }
        public int AddedBy { get; set; }

        public bool IsDedicatedSslEnabled { get; set; }
        public bool ExactNameMatch { get; set; }
        public bool OwnerOnlyWebsites { get; set; }        
        public double DiskUsage { get; set; }
        public double BandwidthUsage { get; set; }
        #endregion

        #region Search and Sort Extended Props
        /// <summary>
        /// Nullable so that a search without an operator or date can leave them null instead of
        /// using 0 or DateTime.MinValue as a sentinel.
        /// </summary>
        public int? SearchOperator
        {
            get;
            set;
        }
        public DateTime? SearchDate
        {
            get;
            set;
        }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are plain ints that default to 0; nothing here checks their
        /// range or that PageSize is positive.
        /// </summary>
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        #endregion

        #region Existing Methods
        /// <summary>
        /// Returns true without reading the row, so mapping through the base class reports success
        /// while every property keeps its current value.
        /// </summary>
        override public bool MapData(DataRow row) { return true; }
        #endregion
    }
}
