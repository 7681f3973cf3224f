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
    }
}
