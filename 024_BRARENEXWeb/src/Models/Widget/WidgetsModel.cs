using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Widget
{
    /// <summary>
    /// The dashboard widgets the back end lists ("widgets"), with their count.
    /// </summary>
    public class WidgetsModel : StatusModel
    {
        public IList<WidgetModel> Widgets { get; set; }
        public int TotalRecords { get; set; }
    }
}
