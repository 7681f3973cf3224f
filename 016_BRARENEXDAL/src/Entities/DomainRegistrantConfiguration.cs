/*
 * Holds one variable's name, description, type, value and test value, tied to a domain
 * registration and a user, as plain get/set properties, along with sort and paging values. It
 * derives from BusinessBaseObject and overrides MapData, but that override reads nothing from the
 * given row, so every value comes from direct property assignment.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class DomainRegistrantConfiguration : BusinessBaseObject
    {
        #region Members

        private int _RegistrantDetailId;
        private int _DomainRegId;
        private int _UserId;
        private System.String _VariableName = default(System.String);
        private System.String _VariableDescription = default(System.String);
        private System.String _VariableType = default(System.String);
        private System.String _VariableValue = default(System.String);
        private System.String _TestValue = default(System.String);
        private int _DisplayIndex;
        private System.Boolean _IsDelete = default(System.Boolean);
        private System.String _SortOrder;
        private System.String _SortBy;
        private int _CurrentPage;
        private int _PageSize;

        #endregion

        #region Properties

        public int RegistrantDetailId { get; set; }
        public int DomainRegId { get; set; }
        public int UserId { get; set; }
        public System.String VariableName { get; set; }
        public System.String VariableDescription { get; set; }
        public System.String VariableType { get; set; }
        public System.String VariableValue { get; set; }
        public System.String TestValue { get; set; }
        public int DisplayIndex { get; set; }
        public System.Boolean IsDelete { get; set; }
        /// <summary>
        /// SortOrder and SortBy start as null, and CurrentPage and PageSize start at zero, until a
        /// caller sets them.
        /// </summary>
        public System.String SortOrder { get; set; }
        public System.String SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        #endregion




        /// <summary>
        /// Returns true without reading the row, so the instance keeps null strings, zero ints and
        /// a false IsDelete unless they were set beforehand.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
