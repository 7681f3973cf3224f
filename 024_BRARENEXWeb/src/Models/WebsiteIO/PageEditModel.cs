namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// A page or text file of a website opened in the editor.
    /// </summary>
    public class PageEditModel
    {
        public PageEditModel(int id, string fileName, string text, string fullPath, bool success)
        {
            Id = id;
            FileName = fileName;
            Text = text;
            FullPath = fullPath;
            Success = success;
        }

        public int Id { get; set; }
        public string FileName { get; set; }
        public string Text { get; set; }
        public string FullPath { get; set; }
        public bool Success { get; set; }
        public string Title { get; set; }
    }
}
