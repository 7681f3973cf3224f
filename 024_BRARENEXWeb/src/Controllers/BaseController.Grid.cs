using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The lists a controller renders as rows of cells (<see cref="DataTableModel"/>) with the rows' action buttons,
    /// and the pages it shows through ~/Views/Templates/ModalLayout (<see cref="ModalModel"/>).
    /// </summary>
    public partial class BaseController
    {
        internal const string ModalModelKey = "ModalModel";

        /// <summary>
        /// The rows of the list being rendered.
        /// </summary>
        protected DataTableModel datatablesModel { get; set; }

        /// <summary>
        /// The request's modal page parts, kept in the view data for ModalLayout to read.
        /// </summary>
        protected ModalModel modalModel
        {
            get
            {
                var modal = ViewData[ModalModelKey] as ModalModel;
                if (modal == null)
                {
                    modal = new ModalModel();
                    ViewData[ModalModelKey] = modal;
                }
                return modal;
            }
        }

        /// <summary>
        /// A list filter's value: the value chosen, none (null) when the value standing for all was chosen, and the
        /// default when nothing was chosen.
        /// </summary>
        protected int? GetFilterIntValue(int? value, int allValue, int defaultValue)
        {
            if (!value.HasValue)
            {
                return defaultValue;
            }
            return value.Value == allValue ? (int?)null : value;
        }

        #region Row action buttons

        /// <summary>
        /// A link to the row's edit page: the url followed by the value (the row's id when none is given); nothing when
        /// the row may not be edited.
        /// </summary>
        protected string GenerateEditIcon(string id, bool enabled, string name, string title, string url, string value = null)
        {
            if (!enabled)
            {
                return string.Empty;
            }
            return string.Format("<a class=\"btn btn-default btn-xs\" data-id=\"{0}\" data-name=\"{1}\" title=\"{2}\" href=\"/{3}{4}\"><i class=\"fa fa-pencil\"></i></a> ",
                Encode(id), Encode(name), Encode(title), url, Encode(value ?? id));
        }

        protected string GenerateSettingsIcon(string id, bool enabled, string name, string title)
        {
            return ActionIcon(id, enabled, name, title, "cog");
        }

        protected string GenerateCustomizeGatewayIcon(string id, bool enabled, string name, string title)
        {
            return ActionIcon(id, enabled, name, title, "sliders");
        }

        protected string GenerateIntegrateGatewayIcon(string id, bool enabled, string name, string title)
        {
            return ActionIcon(id, enabled, name, title, "plug");
        }

        protected string GenerateGatewayConfigIcon(string id, bool enabled, string name, string title)
        {
            return ActionIcon(id, enabled, name, title, "wrench");
        }

        protected string GenerateGatewayCurrencySettingIcon(string id, bool enabled, string name, string title)
        {
            return ActionIcon(id, enabled, name, title, "money");
        }

        /// <summary>
        /// The row's delete button (the page's script asks before it deletes); nothing when the row may not be deleted.
        /// </summary>
        protected string GenerateCommonDeleteActionIcon(string id, bool enabled)
        {
            return ActionIcon(id, enabled, "Delete", BRARENEX.Web.Common.Localizer.T("integrated-gateways", "Delete"), "trash");
        }

        /// <summary>
        /// A button calling the page's script module (named after the controller) by the action's name, with the
        /// row's id on it.
        /// </summary>
        private string ActionIcon(string id, bool enabled, string name, string title, string icon)
        {
            if (!enabled)
            {
                return string.Empty;
            }
            var module = System.Convert.ToString(RouteData.Values["controller"]);
            return string.Format("<a class=\"btn btn-default btn-xs\" data-id=\"{0}\" title=\"{1}\" href=\"javascript:void(0)\" onclick=\"{2}.{3}(this)\"><i class=\"fa fa-{4}\"></i></a> ",
                Encode(id), Encode(title), module, name.Trim(), icon);
        }

        private static string Encode(string value)
        {
            return HttpUtility.HtmlAttributeEncode(value ?? string.Empty);
        }

        #endregion

        #region jQuery DataTables request

        /// <summary>
        /// The first row and the number of rows a jQuery DataTables grid asks for (iDisplayStart, iDisplayLength).
        /// </summary>
        protected int jQueryResultsStart => RequestInt("iDisplayStart", 0);

        protected int jQueryResultsLength => RequestInt("iDisplayLength", DefaultPageSize);

        /// <summary>
        /// The column the grid sorts by (the data property of column iSortCol_0) and its order (sSortDir_0).
        /// </summary>
        protected string jQueryResultsSortCol => Request?.Params["mDataProp_" + RequestInt("iSortCol_0", 0)];

        protected BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection jQueryResultsSortType
        {
            get
            {
                var direction = Request?.Params["sSortDir_0"];
                return direction == "asc" ? BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection.Ascending
                    : direction == "desc" ? BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection.Descending
                    : BRARENEX.Web.Common.Enums.JqueryDataTableSortDirection.None;
            }
        }

        private int RequestInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(Request?.Params[name], out value) ? value : defaultValue;
        }

        #endregion
    }
}
