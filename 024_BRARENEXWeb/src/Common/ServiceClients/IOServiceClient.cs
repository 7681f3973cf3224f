using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call here posts a model body; folder paths and connection details travel in the body
    /// rather than in the URL.
    /// </summary>
    public class IOServiceClient : ServiceClientBase
    {
        public FileFolderListModel GetSubFolder(FileFolderSearchModel fileFolder)
        {
            var url = GetServiceUrl("Post") + "/api/io/GetSubFolder";
            return PostAsync<FileFolderListModel>(url, fileFolder);
        }

        public FileFolderListModel GetRootFolderList(FileFolderSearchModel fileFolder)
        {
            var url = GetServiceUrl("Post") + "/api/io/GetIndexFolder";
            return PostAsync<FileFolderListModel>(url, fileFolder);
        }

        /// <summary>
        /// Connectivity checks report their result through the returned StatusModel rather than by
        /// throwing.
        /// </summary>
        public StatusModel CheckUncConnectivity(UncConnectivityModel input)
        {
            var url = GetServiceUrl("Post") + "/api/io/CheckUncConnectivity";
            return PostAsync<StatusModel>(url, input);
        }

        public StatusModel CheckFtpConnectivity(FtpConnectivityModel input)
        {
            var url = GetServiceUrl("Post") + "/api/io/CheckFtpConnectivity";
            return PostAsync<StatusModel>(url, input);
        }
    }
}
