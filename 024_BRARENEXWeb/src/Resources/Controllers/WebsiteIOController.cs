namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's website files (WebsiteIOController, prefix "websites"), read
    /// through GetControllerAction: each method gives the route of one action. The back end takes
    /// the website's id in the path ("websites/{websiteId}/io…") and reads listings, file contents,
    /// downloads and permissions by GET, takes new items and uploads by POST, saves, renames, zips,
    /// unzips and permission changes by PUT and deletes by DELETE; a call that sends the website's
    /// id in the query or the model is not served, so the routes the file manager calls hold a
    /// "{0}" for it.
    /// </summary>
    public class WebsiteIOController
    {
        public string GetAll()
        {
            return "websites/{0}/io";
        }

        public string New()
        {
            return "websites/{0}/io/new";
        }

        public string Upload()
        {
            return "websites/{0}/io";
        }

        public string Rename()
        {
            return "websites/{0}/io/rename";
        }

        public string DownloadAll()
        {
            return "websites/{0}/io/zip";
        }

        public string UnzipFile()
        {
            return "websites/{0}/io/unzip";
        }

        public string Delete()
        {
            return "websites/{0}/io";
        }

        public string GetFile()
        {
            return "websites/{0}/io/content";
        }

        public string SaveFile()
        {
            return "websites/{0}/io/content";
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
