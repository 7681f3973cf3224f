/*
 * Holds one menu entry as plain settable values: its own id, a parent item id, system and display
 * names, CSS classes, URL, resource id, user, type, display position, menu type, creator and
 * title. An instance is either built empty and filled by assignment, or built from a data record
 * handed to MapRecord.
 */
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Entities
{
    public class MenuItem : BusinessBaseObject
    {
        /// <summary>
        /// Leaves every property at its default (zero for ints, null for strings), so callers must
        /// assign each value they need.
        /// </summary>
        public MenuItem()
        {
        }

        /// <summary>
        /// Filled from a row a procedure returned, column by column.
        /// </summary>
        public MenuItem(IDataRecord record)
        {
            // MapRecord runs inside the constructor, so any property can still be reassigned
            // afterwards.
            MapRecord(record);
        }

        #region Properties

        public int MenuItemId { get; set; }

        public int ParentMenuItemId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public string CssClasses { get; set; }

        public string Url { get; set; }

        public string ResourceId { get; set; }

        public int UserId { get; set; }

        public int TypeId { get; set; }

        public int Displayindex { get; set; }

        public string MenuType { get; set; }

        public int AddedBy { get; set; }

        #endregion Properties

        public string Title { get; set; }

        #region Map Data Method

        /// <summary>
        /// Map data to object.
        /// </summary>
        /// <param name="row">object data row</param>
        /// <returns>return true or false</returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion Map Data Method
    }
}
