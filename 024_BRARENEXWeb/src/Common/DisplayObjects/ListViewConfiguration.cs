using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Common.DisplayObjects
{
    /// <summary>
    /// The columns of a list page: each a field of the rows with its caption, width, alignment and
    /// whether it is hidden (kept for the row's script), in the order added.
    /// </summary>
    public class ListViewConfiguration
    {
        public ListViewConfiguration(int listId)
        {
            ListId = listId;
        }

        public int ListId { get; }

        public IList<ListColumnConfiguration> Columns { get; } = new List<ListColumnConfiguration>();

        /// <summary>
        /// Adds a text column of the field (none for a column of the row's buttons).
        /// </summary>
        public ListViewConfiguration AddText(string field, string caption, Action<ListColumnConfiguration> configure = null)
        {
            var column = new ListColumnConfiguration { Field = field, Caption = caption };
            configure?.Invoke(column);
            Columns.Add(column);
            return this;
        }
    }

    public class ListColumnConfiguration
    {
        public string Field { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public string Align { get; set; }
        public bool Hide { get; set; }
    }
}
