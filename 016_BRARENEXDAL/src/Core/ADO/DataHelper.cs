using System;
using System.Data;

namespace BRARENEX.DAL.Core.ADO
{
    /// <summary>
    /// Checks on the rows entities are filled from.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// True when the row has the column and a value in it (not DBNull), so the property may be
        /// filled from it.
        /// </summary>
        public static bool IsDataPopulationValid(DataRow row, string columnName)
        {
            return row != null && !string.IsNullOrEmpty(columnName) && row.Table.Columns.Contains(columnName)
                   && row[columnName] != DBNull.Value;
        }
    }
}
