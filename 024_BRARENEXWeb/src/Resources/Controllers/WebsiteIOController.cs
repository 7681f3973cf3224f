namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's website files (WebsiteIOController, prefix "websites"), read
    /// through GetControllerAction: each method gives the route of one action. The back end takes
    /// the website's id in the path ("websites/{websiteId}/io…") and reads listings, file contents,
    /// downloads and permissions by GET, takes new items and uploads by POST, saves, renames, zips,
    /// unzips and permission changes by PUT and deletes by DELETE; a call that sends the website's
    /// id in the query or the model is not served.
    /// </summary>
    public class WebsiteIOController
    {
        public string GetAll()
        {
            return "websites/io";
        }

        public string New()
        {
            return "websites/io/new";
        }

        public string Upload()
        {
            return "websites/io";
        }

        public string Rename()
        {
            return "websites/io/rename";
        }

        public string DownloadAll()
        {
            return "websites/io/zip";
        }

        public string UnzipFile()
        {
            return "websites/io/unzip";
        }

        public string Delete()
        {
            return "websites/io";
        }

        public string GetFile()
        {
            return "websites/io/content";
        }

        public string SaveFile()
        {
            return "websites/io/content";
        }

        public string DownloadFile()
        {
            return "websites/io/download";
        }

        public string GetAclPermissions()
        {
            return "websites/io/permissions";
        }

        public string SetAclPermissions()
        {
            return "websites/io/permissions";
        }
    }
}
