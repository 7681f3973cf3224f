using System;
using System.Data;
using BRARENEX.DAL.Core.Base;


namespace BRARENEX.DAL.Entities
{
    #region Class MessageUser

    /// <summary>
    /// Business object that represents a MessageUser
    ///</summary >
    [Serializable]
    public class MessageUser : BusinessBaseObject
    {
        #region Class Properties

        /// <summary>
        /// MessageUserId property
        ///</summary >
        public int MessageUserId { get; set; }

        /// <summary>
        /// MessageId property
        ///</summary >
        public int MessageId { get; set; }

        /// <summary>
        /// FromUserId property
        ///</summary >
        public int FromUserId { get; set; }

        /// <summary>
        /// MessageStatus property
        ///</summary >
        public bool MessageStatus { get; set; }

        /// <summary>
        /// SendToUsers property
        ///</summary >
        public string SendToUsers { get; set; }

        /// <summary>
        /// ToUserId property
        ///</summary >
        public int ToUserId { get; set; }

        /// <summary>
        /// ToUsername property
        ///</summary >
        public string ToUsername { get; set; }

        /// <summary>
        /// SelectedUsersList property
        ///</summary >
        public string SelectedUsersList { get; set; }

        /// <summary>
        /// Flag property
        ///</summary >
        public string Flag { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Map the data in the data row to the 
        /// properties of the data class
        ///</summary >
        public override bool MapData(DataRow row)
        {
            // A null row returns false and leaves every property as it was; any other row returns
            // true, even when every column holds DBNull.
            if (row == null) return false;
            // These six columns are read without HasColumn, so the row must carry all of them or
            // the indexer throws. A DBNull value is skipped and the property keeps its previous
            // value rather than being reset.
            if (row["MessageUserId"] != DBNull.Value)
                this.MessageUserId = Convert.ToInt32(row["MessageUserId"]);
            if (row["MessageId"] != DBNull.Value)
                this.MessageId = Convert.ToInt32(row["MessageId"]);
            if (row["FromUserId"] != DBNull.Value)
                this.FromUserId = Convert.ToInt32(row["FromUserId"]);
            // Convert.ToBoolean accepts a bool or a numeric value, where any non-zero number maps
            // to true.
            if (row["MessageStatus"] != DBNull.Value)
                this.MessageStatus = Convert.ToBoolean(row["MessageStatus"]);
            if (row["SendToUsers"] != DBNull.Value)
                this.SendToUsers = (row["SendToUsers"]).ToString();
            if (row["ToUserId"] != DBNull.Value)
                this.ToUserId = Convert.ToInt32(row["ToUserId"]);
            // ToUsername and SelectedUsersList are the only optional columns here, so a row from a
            // query that omits them still maps.
            if (HasColumn(row, "ToUsername") && row["ToUsername"] != DBNull.Value)
                this.ToUsername = (row["ToUsername"]).ToString();
            if (HasColumn(row, "SelectedUsersList") && row["SelectedUsersList"] != DBNull.Value)
                this.SelectedUsersList = (row["SelectedUsersList"]).ToString();
            return true;
        }

        #endregion
    }

    #endregion
}
