using System;
using System.Data;
using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities
{
    #region Class CustomField

    /// <summary>
    /// Business object that represents a CustomField
    ///</summary >
    [Serializable]
    public class CustomField : BusinessBaseObject
    {
        #region Class Properties

        /// <summary>
        /// CustomFieldId property
        ///</summary >
        public int CustomFieldId { get; set; }

        /// <summary>
        /// OwnerId property
        ///</summary >
        public int OwnerId { get; set; }

        /// <summary>
        /// FieldName property
        ///</summary >
        public string FieldName { get; set; }

        /// <summary>
        /// Optional property
        ///</summary >
        public bool Optional { get; set; }

        /// <summary>
        /// Tag property
        ///</summary >
        public string Tag { get; set; }

        /// <summary>
        /// IsBilling property
        ///</summary >
        public bool IsBilling { get; set; }

        /// <summary>
        /// IsGeneral property
        ///</summary >
        public bool IsGeneral { get; set; }

        /// <summary>
        /// The field as CustomFieldTransaction writes it: its parent field, affinity group, the
        /// product and workspace it belongs to, whether tickets show it, its child pairs (JSON),
        /// the user who added it, when, and whether it is deleted.
        ///</summary >
        public int? ParentCustomFieldId { get; set; }
        public string AffinityGroupField { get; set; }
        public int ApiUserId { get; set; }
        public bool? ShowOnTicket { get; set; }
        public int? ProductId { get; set; }
        public int? WorkspaceId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string CustomChildDataPairs { get; set; }
        public bool IsDeleted { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Map the data in the data row to the 
        /// properties of the data class
        ///</summary >
        public override bool MapData(DataRow row)
        {
            // A null row returns false and changes nothing. Otherwise the result is always true.
            if (row == null) return false;
            // Every column is read without HasColumn, so all seven must be present in the row or
            // the indexer throws. A DBNull column is skipped, and the property keeps its prior
            // value.
            if (row["CustomFieldId"] != DBNull.Value)
                this.CustomFieldId = Convert.ToInt32(row["CustomFieldId"]);
            if (row["OwnerId"] != DBNull.Value)
                this.OwnerId = Convert.ToInt32(row["OwnerId"]);
            if (row["FieldName"] != DBNull.Value)
                this.FieldName = (row["FieldName"]).ToString();
            // Optional, IsBilling and IsGeneral are mapped independently, so nothing here stops
            // both IsBilling and IsGeneral from being true at once.
            if (row["Optional"] != DBNull.Value)
                this.Optional = Convert.ToBoolean(row["Optional"]);
            if (row["Tag"] != DBNull.Value)
                this.Tag = (row["Tag"]).ToString();
            if (row["IsBilling"] != DBNull.Value)
                this.IsBilling = Convert.ToBoolean(row["IsBilling"]);
            if (row["IsGeneral"] != DBNull.Value)
                this.IsGeneral = Convert.ToBoolean(row["IsGeneral"]);
            return true;
        }

        #endregion
    }

    #endregion
}
