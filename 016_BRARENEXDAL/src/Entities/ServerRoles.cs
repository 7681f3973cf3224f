/*
 * A data entity for one role on one server. It holds identifiers, display and configuration text,
 * provisioning credentials and capacity in plain backing fields. It is also a paged request, so
 * SortBy, SortOrder, CurrentPage and PageSize travel with the entity data. Binding is the one
 * member with behavior: it looks up the matching ServerBindings row once, caches the result even
 * when null, and can be preset through its setter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using Contracts;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantUsingDirective

namespace BRARENEX.DAL.Entities
{
    public class ServerRoles : BusinessBaseObject, IPagedRequest
    {
        #region Private Properties
        private int _roleId;
        private int _serverId;
        private int _serverRoleId;
        private string _serverIp;
        private string _systemName;
        private string _displayName;
        private string _configurationXml;
        private string _providerType;
        private int? _addedBy;
        private int? _modifiedBy;
        private string _roleName;
        private string _provisioningUserName;
        private string _provisioningUserPassword;
        private string _platformName;
        private int _capacity;
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;
        private string _guid;
        private bool _configuredOnly;
        /// <summary>
        /// These two fields together form the Binding cache. _bindingLoaded records that a lookup
        /// or assignment has happened, apart from whether _binding is null.
        /// </summary>
        private ServerBindings _binding;
        private bool _bindingLoaded;
        #endregion

        #region Public Propeties

        public int RoleId { get { return _roleId; } set { _roleId = value; } }
        public int ServerId { get { return _serverId; } set { _serverId = value; } }
        /// <summary>
        /// ServerRoleId is the entity key, not RoleId or ServerId.
        /// </summary>
        [Key]
        public int ServerRoleId { get { return _serverRoleId; } set { _serverRoleId = value; } }
        public string ServerIp { get { return _serverIp; } set { _serverIp = value; } }
        public string SystemName { get { return _systemName; } set { _systemName = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        public string ConfigurationXml { get { return _configurationXml; } set { _configurationXml = value; } }
        public string ProviderType { get { return _providerType; } set { _providerType = value; } }
        public int? AddedBy { get { return _addedBy; } set { _addedBy = value; } }
        public int? ModifiedBy { get { return _modifiedBy; } set { _modifiedBy = value; } }
        public string RoleName { get { return _roleName; } set { _roleName = value; } }
        public string ProvisioningUserName { get { return _provisioningUserName; } set { _provisioningUserName = value; } }
        public string ProvisioningUserPassword { get { return _provisioningUserPassword; } set { _provisioningUserPassword = value; } }
        public string PlatformName { get { return _platformName; } set { _platformName = value; } }
        public int Capacity { get { return _capacity; } set { _capacity = value; } }
        public string SortOrder { get { return _sortOrder; } set { _sortOrder = value; } }
        public string SortBy { get { return _sortBy; } set { _sortBy = value; } }
        public int CurrentPage { get { return _currentPage; } set { _currentPage = value; } }
        public int PageSize { get { return _pageSize; } set { _pageSize = value; } }
        public string Guid { get { return _guid; } set { _guid = value; } }
        /// <summary>
        /// The remote desktop port the role is reached at, when it has one.
        /// </summary>
        public int? RdpPort { get; set; }
        /// <summary>
        /// NotMapped keeps this flag out of the persisted columns, so it acts only as an in-memory
        /// or request option.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool ConfiguredOnly { get { return _configuredOnly; } set { _configuredOnly = value; } }

        /// <summary>
        /// The binding of the role on its server (the server's binding for the same role), read on
        /// first use; null when the role has none.
        /// </summary>
        public ServerBindings Binding
        {
            get
            {
                // Testing the flag instead of _binding lets a role with no binding stay null
                // without querying again on every read.
                if (!_bindingLoaded)
                {
                    // in the current unit of work, or in a scope of its own when none is open
                    using (var scope = new UnitOfWorkScope())
                    {
                        // The filter uses _serverId and _roleId as they are at first read. If
                        // ServerId or RoleId changes later, the cached binding is not refreshed.
                        _binding = scope.Repository<ServerBindings>()
                            .FirstOrDefault(b => b.ServerId == _serverId && b.RoleId == _roleId);
                    }
                    // The flag is set only after the query returns. If the query throws, the flag
                    // stays false and the next read tries again.
                    _bindingLoaded = true;
                }
                return _binding;
            }
            set
            {
                _binding = value;
                // Assigning marks the value as loaded. Setting null therefore suppresses the
                // repository lookup rather than forcing one.
                _bindingLoaded = true;
            }
        }

        #endregion

        /// <summary>
        /// Returns true without reading the row, so this method fills no fields from a DataRow.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
