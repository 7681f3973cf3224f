namespace BRARENEX.Web.Models.Virtualization
{
    using BRARENEX.Web.Common;

    /// <summary>
    /// Markup pieces the virtual machine models build for grid cells.
    /// </summary>
    public static class HtmlHelper
    {
        /// <summary>
        /// A coloured badge for a <see cref="BadgeTypes"/> value (as int), written before the
        /// status text; an unknown value gives the neutral style.
        /// </summary>
        public static string GetBadgeStyle(int badgeType)
        {
            string style;
            switch ((BadgeTypes)badgeType)
            {
                case BadgeTypes.Success:
                    style = "success";
                    break;
                case BadgeTypes.Info:
                    style = "info";
                    break;
                case BadgeTypes.Warning:
                    style = "warning";
                    break;
                case BadgeTypes.Danger:
                    style = "danger";
                    break;
                default:
                    style = "default";
                    break;
            }

            return "<span class='label label-" + style + "'>&nbsp;</span>";
        }
    }
}
