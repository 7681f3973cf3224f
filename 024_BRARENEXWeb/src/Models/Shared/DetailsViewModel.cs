namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// How a detail page is shown: adding or changing, and the permission key its form needs.
    /// </summary>
    public class DetailsViewModel
    {
        public string PermissionKey { get; set; }
        public bool IsAdd { get; set; }
        public bool IsEdit { get; set; }
    }
}
