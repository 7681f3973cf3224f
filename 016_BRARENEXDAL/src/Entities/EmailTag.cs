/*
 * Holds one email tag as a BusinessBaseObject with plain read-write properties, each backed by a
 * private field that defaults to zero or an empty string. No member checks or converts a value, so
 * a caller reads back exactly what it assigned. The MapData override returns true without reading
 * the row it is given, so values arrive only through the setters.
 */
#region Using Directives

using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion Using Directives

namespace BRARENEX.DAL.Entities
{
    public class EmailTag : BusinessBaseObject
    {
        #region Internal Members

        int emailTagId = 0;
        public int EmailTagId
        {
            get { return emailTagId; }
            set { emailTagId = value; }
        }
        string displayName = "";
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        string systemName = "";
        public string SystemName
        {
            get { return systemName; }
            set { systemName = value; }
        }
        string parentName = "";
        public string ParentName
        {
            get { return parentName; }
            set { parentName = value; }
        }
        int typeItemId = 0;
        public int TypeItemId
        {
            get { return typeItemId; }
            set { typeItemId = value; }
        }

        int emailTemplateId = 0;
        public int EmailTemplateId
        {
            get { return emailTemplateId; }
            set { emailTemplateId = value; }
        }

        int userId = 0;
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        #endregion Internal Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailTag() { }


        #endregion Constructors
        /// <summary>
        /// Reports success for any row, null included, because the row is never read and no field
        /// is changed.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) { return true; }
    }
}
