/*
 * Holds one authentication setting record as a plain data object derived from BusinessBaseObject.
 * Each property reads and writes its backing field or auto-property without checks, so callers
 * fill the object through the setters. MapData overrides the base hook and returns true without
 * reading the row.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Class that represents a Business Object.
    /// </summary>
    public class AuthSetting : BusinessBaseObject
    {
        #region variable Declarations
        private int _authSettingID;
        private string _systemName;
        private string _displayName;
        private string _authSettings;
        private string _SettingValues;
        private bool _isActive;
        #endregion  
        #region variable Properties
        public int AuthSettingId { get => _authSettingID; set => _authSettingID = value; }
        public string SystemName { get => _systemName; set => _systemName = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string AuthSettings { get => _authSettings; set => _authSettings = value; }
        public string SettingValues { get => _SettingValues; set => _SettingValues = value; }
        public bool IsActive { get => _isActive; set => _isActive = value; }
        #endregion
        public string CompanyAddDomain { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// RememberMeDays is a string, not a number. Nothing here parses or range-checks it, and it
        /// stays null until it is set.
        /// </summary>
        public string RememberMeDays { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
