namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Settings of a list page's grid; its pager shows the total count of the rows found.
    /// </summary>
    public class GridSettingsModel
    {
        public PagerSettingModel PagerSetting { get; } = new PagerSettingModel();
    }

    public class PagerSettingModel
    {
        public int TotalItemCount { get; set; }
    }
}
