namespace BRARENEX.Web.Models.Common
{
    /// <summary>
    /// A file uploaded to the panel: the name it was kept under, and whether it was kept.
    /// </summary>
    public class FileUploadInfo
    {
        public string FileName { get; set; }

        public bool Success { get; set; }
    }
}
