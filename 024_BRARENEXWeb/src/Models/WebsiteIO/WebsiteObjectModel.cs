namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// A style sheet or script of a website opened in the editor.
    /// </summary>
    public class WebsiteObjectModel
    {
        public WebsiteObjectModel(int websiteId, int id, string fileName, string text, string fullPath)
        {
            WebsiteId = websiteId;
            Id = id;
            FileName = fileName;
            Text = text;
            FullPath = fullPath;
        }

        public int WebsiteId { get; set; }
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Text { get; set; }
        public string FullPath { get; set; }
    }
}
