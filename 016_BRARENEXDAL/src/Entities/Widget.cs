using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A dashboard widget.
    /// </summary>
    public class Widget : BusinessBaseObject
    {
        public int WidgetId { get; set; }

        public string SystemName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The panel page the widget shows.
        /// </summary>
        public string Url { get; set; }

        public int DisplayIndex { get; set; }

        /// <summary>
        /// The role whose users see the widget; 0 for every role.
        /// </summary>
        public int UserRoleId { get; set; }

        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public string ColClasses { get; set; }
    }
}
