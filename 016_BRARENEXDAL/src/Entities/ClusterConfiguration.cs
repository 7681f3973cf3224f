/*
 * Carries a cluster configuration record, together with role and platform names and paging fields,
 * as a plain data object derived from BusinessBaseObject. Values move only through the property
 * setters and getters. MapData returns true without reading the row, so nothing in this class
 * fills the object from data.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Class that represents a Business Object.
    /// </summary>
    public class ClusterConfiguration : BusinessBaseObject
    {
        #region variable Declarations
        private int _roleID;
        private int _platformID;
        /// <summary>
        /// The audit user ids are nullable, so an unset AddedBy, ModifiedBy or DeletedBy stays null
        /// rather than 0. LastUpdatedBy below is a plain int and defaults to 0.
        /// </summary>
        private int? _addedBy;
        private int? _modifiedBy;
        private int? _deletedBy;        
        private int _configurationId;
        private bool _onPremisses;
        private bool _serverRoleConfigured;
        private string _providersList;
        /// <summary>
        /// ConfigurationXml and ProvidersList are kept as raw strings, and no parsing or validation
        /// of them happens in this class.
        /// </summary>
        private string _configurationXml;
        private string _roleName;
        private string _platformName;
        #endregion  
        #region variable Properties
        public int RoleId { get => _roleID; set => _roleID = value; }
        public int PlatformId { get => _platformID; set => _platformID = value; }
        public int? AddedBy { get => _addedBy; set => _addedBy = value; }
        public int? ModifiedBy { get => _modifiedBy; set => _modifiedBy = value; }
        public int? DeletedBy { get => _deletedBy; set => _deletedBy = value; }

        public int ConfigurationId { get => _configurationId; set => _configurationId = value; }
        public bool OnPremisses { get => _onPremisses; set => _onPremisses = value; }
        public bool ServerRoleConfigured { get => _serverRoleConfigured; set => _serverRoleConfigured = value; }
        public string ProvidersList { get => _providersList; set => _providersList = value; }
        public string ConfigurationXml { get => _configurationXml; set => _configurationXml = value; }
        public string RoleName { get => _roleName; set => _roleName = value; }
        public string PlatformName { get => _platformName; set => _platformName = value; }


        #endregion
        public string ArcJobIp { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Filter is a nullable bool, so it has three states: null when never set, true, or false.
        /// </summary>
        public bool? Filter { get; set; }
        public int Id { get; set; }
        public string Ip { get; set; }
        public int LastUpdatedBy { get; set; }
        public int PageNumber { get; set; }
        public Paging Paging { get; set; }
        public int TotalRows { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
