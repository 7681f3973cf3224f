using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One named setting of a customer within a tenant. The SCHEMA_* constants are the columns the
    /// settings procedures return.
    /// </summary>
    public class CustomerSetting : BusinessBaseObject
    {
        #region Column names

        public const string SCHEMA_IDENTITY_COLUMN_NAME = "Id";
        public const string SCHEMA_CUSTOMERSETTINGID_COLUMN_NAME = "CustomerSettingId";
        public const string SCHEMA_SETTINGNAME_COLUMN_NAME = "SettingName";
        public const string SCHEMA_VALUE_COLUMN_NAME = "Value";
        public const string SCHEMA_TENANTID_COLUMN_NAME = "TenantId";
        public const string SCHEMA_CUSTOMERID_COLUMN_NAME = "CustomerId";
        public const string SCHEMA_SETTINGSLOCATION_COLUMN_NAME = "SetingsLocation";
        public const string SCHEMA_CREATEDON_COLUMN_NAME = "CreatedOn";
        public const string SCHEMA_UPDATEDON_COLUMN_NAME = "UpdatedOn";
        public const string SCHEMA_CREATEDBYID_COLUMN_NAME = "CreatedById";
        public const string SCHEMA_UPDATEDBYID_COLUMN_NAME = "UpdatedById";
        public const string SCHEMA_ISDELETED_COLUMN_NAME = "IsDeleted";

        #endregion

        public CustomerSetting()
        {
        }

        public CustomerSetting(int id, int customerSettingId, string settingName, string value, int tenantId, int customerId,
            string setingsLocation, DateTime createdOn, DateTime updatedOn, int createdBy, int updatedBy, bool delete)
        {
            Id = id;
            CustomerSettingId = customerSettingId;
            SettingName = settingName;
            Value = value;
            TenantId = tenantId;
            CustomerId = customerId;
            SetingsLocation = setingsLocation;
            CreatedOn = createdOn;
            UpdatedOn = updatedOn;
            CreatedBy = createdBy;
            UpdatedBy = updatedBy;
            Delete = delete;
        }

        public int Id { get; set; }
        public int CustomerSettingId { get; set; }
        public string SettingName { get; set; }
        public string Value { get; set; }
        public int TenantId { get; set; }
        public int CustomerId { get; set; }
        public string SetingsLocation { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
        public bool Delete { get; set; }
    }
}
