using System;
using System.Data;
using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities
{
    #region Class ServerResourcesReport

    /// <summary>
    /// Business object that represents a ServerResourcesReport
    ///</summary >
    [Serializable]
    public class ServerResourcesReport : BusinessBaseObject
    {
        #region Class Properties

        /// <summary>
        /// ServerId property
        ///</summary >
        public int ServerId { get; set; }

        /// <summary>
        /// ServerName property
        ///</summary >
        public string ServerName { get; set; }

        /// <summary>
        /// ResourceName property
        ///</summary >
        public string ResourceName { get; set; }

        /// <summary>
        /// ProviderName property
        ///</summary >
        public string ProviderName { get; set; }

        /// <summary>
        /// RoleName property
        ///</summary >
        public string RoleName { get; set; }

        /// <summary>
        /// UsedQuantity property
        ///</summary >
        public int UsedQuantity { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Map the data in the data row to the 
        /// properties of the data class
        ///</summary >
        public override bool MapData(DataRow row)
        {
            // A null row returns false. Any other row returns true, even when no listed column is
            // found.
            if (row == null) return false;
            // Each column is checked with HasColumn first, so a report query may return any subset
            // of these fields. A missing or DBNull column leaves the property at its prior value,
            // which is 0 or null on a new object.
            if (HasColumn(row, "ServerId") && row["ServerId"] != DBNull.Value)
                this.ServerId = Convert.ToInt32(row["ServerId"]);
            if (HasColumn(row, "ServerName") && row["ServerName"] != DBNull.Value)
                this.ServerName = (row["ServerName"]).ToString();
            if (HasColumn(row, "ResourceName") && row["ResourceName"] != DBNull.Value)
                this.ResourceName = (row["ResourceName"]).ToString();
            if (HasColumn(row, "ProviderName") && row["ProviderName"] != DBNull.Value)
                this.ProviderName = (row["ProviderName"]).ToString();
            if (HasColumn(row, "RoleName") && row["RoleName"] != DBNull.Value)
                this.RoleName = (row["RoleName"]).ToString();
            // Convert.ToInt32 throws OverflowException if the value lies outside the int range,
            // and rounds a fractional value to the nearest even integer, e.g. 2.5 becomes 2.
            if (HasColumn(row, "UsedQuantity") && row["UsedQuantity"] != DBNull.Value)
                this.UsedQuantity = Convert.ToInt32(row["UsedQuantity"]);
            return true;
        }

        #endregion
    }

    #endregion
}
