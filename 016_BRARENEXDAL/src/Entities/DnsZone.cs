using System;
using System.Data;
using System.Security.Cryptography;
using System.Security.Policy;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Business entity class for DnsZone
    /// </summary>
    public class DnsZone : BusinessBaseObject
    {
        #region Fields

        /// <summary>
        /// All fields start at their language defaults: int fields hold 0, string fields hold null
        /// and bool fields hold false until a caller sets them.
        /// </summary>
        private int dnsZoneId;
        private int ownerId;
        private int websiteId;
        private int serverRoleId;
        private string ownerName;
        private string dnsZoneName;
        private string flag;
        private string userName;
        private string webServerIp;
        private string mailServerIp;
        private string websiteType;
        private int serverId;
        private bool isNameBased;
        private int addedBy;
        private int modifiedBy;
        /// <summary>
        /// DateModified stays at DateTime.MinValue until it is assigned, so zero-valued dates can
        /// reach callers that read an unset entity.
        /// </summary>
        private DateTime dateModified;
        private int primaryDnsServerId;
        private string providerName;
        private int deletedBy;
        /// <summary>
        /// SortOrder, SortBy, CurrentPage and PageSize carry listing options alongside the zone
        /// data, so one instance can serve as both a record and a query request.
        /// </summary>
        private string sortOrder;
        private string sortBy;
        /// <summary>
        /// CurrentPage and PageSize default to 0, and neither setter checks for zero or negative
        /// values.
        /// </summary>
        private int currentPage;
        private int pageSize;
        private bool isSecondaryServer;
        private string serverName;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DnsZone() { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// DnsZoneId
        /// </summary>
        public int DnsZoneId
        {
            // Every property here reads and writes its backing field directly, so the stored value
            // is exactly what was last assigned.
            get { return this.dnsZoneId; }
            set { this.dnsZoneId = value; }
        } // End Property DnsZoneId
        
        /// <summary>
        /// OwnerId
        /// </summary>
        public int OwnerId
        {
            get { return this.ownerId; }
            set { this.ownerId = value; }
        } // End Property OwnerId
        
        /// <summary>
        /// WebsiteId
        /// </summary>
        public int WebsiteId
        {
            get { return this.websiteId; }
            set { this.websiteId = value; }
        } // End Property WebsiteId
        
        /// <summary>
        /// ServerRoleId
        /// </summary>
        public int ServerRoleId
        {
            get { return this.serverRoleId; }
            set { this.serverRoleId = value; }
        } // End Property ServerRoleId
        
        /// <summary>
        /// OwnerName
        /// </summary>
        public string OwnerName
        {
            // OwnerName is stored independently of OwnerId, and nothing here keeps the two
            // consistent.
            get { return this.ownerName; }
            set { this.ownerName = value; }
        } // End Property OwnerName
        
        /// <summary>
        /// DnsZoneName
        /// </summary>
        public string DnsZoneName
        {
            get { return this.dnsZoneName; }
            set { this.dnsZoneName = value; }
        } // End Property DnsZoneName
        
        /// <summary>
        /// Flag
        /// </summary>
        public string Flag
        {
            get { return this.flag; }
            set { this.flag = value; }
        } // End Property Flag
        
        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        } // End Property UserName
        
        /// <summary>
        /// WebServerIp
        /// </summary>
        public string WebServerIp
        {
            // WebServerIp and MailServerIp are plain strings, and no address format is checked
            // when they are set.
            get { return this.webServerIp; }
            set { this.webServerIp = value; }
        } // End Property WebServerIp
        
        /// <summary>
        /// MailServerIp
        /// </summary>
        public string MailServerIp
        {
            get { return this.mailServerIp; }
            set { this.mailServerIp = value; }
        } // End Property MailServerIp
        
        /// <summary>
        /// WebsiteType
        /// </summary>
        public string WebsiteType
        {
            get { return this.websiteType; }
            set { this.websiteType = value; }
        } // End Property WebsiteType
        
        /// <summary>
        /// ServerId
        /// </summary>
        public int ServerId
        {
            get { return this.serverId; }
            set { this.serverId = value; }
        } // End Property ServerId
        
        /// <summary>
        /// IsNameBased
        /// </summary>
        public bool IsNameBased
        {
            // IsNameBased defaults to false until it is assigned.
            get { return this.isNameBased; }
            set { this.isNameBased = value; }
        } // End Property IsNameBased
        
        /// <summary>
        /// AddedBy
        /// </summary>
        public int AddedBy
        {
            get { return this.addedBy; }
            set { this.addedBy = value; }
        } // End Property AddedBy
        
        /// <summary>
        /// ModifiedBy
        /// </summary>
        public int ModifiedBy
        {
            get { return this.modifiedBy; }
            set { this.modifiedBy = value; }
        } // End Property ModifiedBy
        
        /// <summary>
        /// DateModified
        /// </summary>
        public DateTime DateModified
        {
            get { return this.dateModified; }
            set { this.dateModified = value; }
        } // End Property DateModified
        
        /// <summary>
        /// PrimaryDnsServerId
        /// </summary>
        public int PrimaryDnsServerId
        {
            // PrimaryDnsServerId is kept separately from ServerId, so the two can point at
            // different servers.
            get { return this.primaryDnsServerId; }
            set { this.primaryDnsServerId = value; }
        } // End Property PrimaryDnsServerId
        
        /// <summary>
        /// ProviderName
        /// </summary>
        public string ProviderName
        {
            get { return this.providerName; }
            set { this.providerName = value; }
        } // End Property ProviderName
        
        /// <summary>
        /// DeletedBy
        /// </summary>
        public int DeletedBy
        {
            get { return this.deletedBy; }
            set { this.deletedBy = value; }
        } // End Property DeletedBy
        
        /// <summary>
        /// SortOrder
        /// </summary>
        public string SortOrder
        {
            get { return this.sortOrder; }
            set { this.sortOrder = value; }
        } // End Property SortOrder
        
        /// <summary>
        /// SortBy
        /// </summary>
        public string SortBy
        {
            get { return this.sortBy; }
            set { this.sortBy = value; }
        } // End Property SortBy
        
        /// <summary>
        /// CurrentPage
        /// </summary>
        public int CurrentPage
        {
            // CurrentPage accepts any int, including 0 and negative values.
            get { return this.currentPage; }
            set { this.currentPage = value; }
        } // End Property CurrentPage
        
        /// <summary>
        /// PageSize
        /// </summary>
        public int PageSize
        {
            get { return this.pageSize; }
            set { this.pageSize = value; }
        } // End Property PageSize

        /// <summary>
        /// IsSecondaryServer
        /// </summary>
        public bool IsSecondaryServer
        {
            // IsSecondaryServer defaults to false, so an instance reads as not secondary until it
            // is set.
            get { return this.isSecondaryServer; }
            set { this.isSecondaryServer = value; }
        } // End Property IsSecondaryServer

        /// <summary>
        /// Unlike the other properties, ServerName has no summary comment. It behaves the same way,
        /// returning the stored string or null.
        /// </summary>
        public string ServerName
        {
            get { return this.serverName; }
            set { this.serverName = value; }
        } // End Property ServerName

        #endregion Properties

        #region Methods
        
        /// <summary>
        /// Insert/Update Db mapping method
        /// </summary>
        /// <param name="row">Db row object</param>
        /// <returns></returns>
        public override bool MapData(DataRow row)
        {
            return true;
        } // End of Map Data
        #endregion Methods
    } // End Class
} // End Namespace
