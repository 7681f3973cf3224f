/*
 * Declares an entity class that derives from BusinessBaseObject and implements
 * Contracts.IPagedRequest. It has integer, string, nullable-integer and boolean properties for
 * template, server, provider, role and base OS details, plus sort and paging properties. It also
 * overrides MapData, which takes a System.Data.DataRow and returns a bool.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;



namespace BRARENEX.DAL.Entities
{
    public class CloudOsTemplate : BRARENEX.DAL.Core.Base.BusinessBaseObject, Contracts.IPagedRequest
    {
        private int _ownerId;
        private int _serverId;
        private int _cloudOsTemplateId;
        private string _displayName;
        private string _serverName;
        private string _iaasRefId;
        private int _serverRoleId;
        private string _iaasConfig;
        private int _templateSize;
        private string _providerName;
        private string _usageCount;
        private int _providerId;
        private System.Nullable<int> _addedBy;
        private int _roleId;
        private string _adminName;
        private int _resourceComponentPropId;
        private bool _PlanOnly;
        private bool _CompositeResourcesOnly;
        private string _BaseOsSystemName;
        private bool _IsWindows;
        private string _BaseOsType;
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;

        public int OwnerId {
            get { return default(int); }
            set { }
        }

        public int ServerId {
            get { return default(int); }
            set { }
        }

        public int CloudOsTemplateId {
            get { return default(int); }
            set { }
        }

        public string DisplayName {
            get { return default(string); }
            set { }
        }

        public string ServerName {
            get { return default(string); }
            set { }
        }

        public string IaasRefId {
            get { return default(string); }
            set { }
        }

        public int ServerRoleId {
            get { return default(int); }
            set { }
        }

        public string IaasConfig {
            get { return default(string); }
            set { }
        }

        public string ProviderName {
            get { return default(string); }
            set { }
        }

        public string UsageCount {
            get { return default(string); }
            set { }
        }

        public int TemplateSize {
            get { return default(int); }
            set { }
        }

        public string AdminName {
            get { return default(string); }
            set { }
        }

        public int ProviderId {
            get { return default(int); }
            set { }
        }

        public System.Nullable<int> AddedBy {
            set { }
            get { return default(System.Nullable<int>); }
        }

        public int RoleId {
            get { return default(int); }
            set { }
        }

        public int ResourceComponentPropId {
            get { return default(int); }
            set { }
        }

        public bool PlanOnly {
            get { return true; }
            set { }
        }

        public bool CompositeResourcesOnly {
            get { return true; }
            set { }
        }

        public string BaseOsSystemName {
            get { return default(string); }
            set { }
        }

        public bool IsWindows {
            get { return true; }
            set { }
        }

        public string BaseOsType {
            get { return default(string); }
            set { }
        }

        public string SortOrder {
            get { return default(string); }
            set { }
        }

        public string SortBy {
            get { return default(string); }
            set { }
        }

        public int CurrentPage {
            get { return default(int); }
            set { }
        }

        public int PageSize {
            get { return default(int); }
            set { }
        }

        /// <summary>
        /// Overrides the base class's MapData(DataRow) hook, so callers that hold this object as a
        /// BusinessBaseObject reach this version.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }
    }
}
