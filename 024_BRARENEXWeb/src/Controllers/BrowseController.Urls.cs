using System;

namespace BRARENEX.Web.Controllers
{
    public partial class BrowseController
    {
        #region Urls

        /// <summary>
        /// The address that lists a folder of the server in the browser (GetDetail, beside the
        /// browser's own page).
        /// </summary>
        private string F2URL_GetDetail(string basePath, string folder, string ip, int serverType, int serverId, int isVirtualization, int repositoryId)
        {
            return string.Format("GetDetail?BasePath={0}&Folder={1}&ip={2}&serverType={3}&serverId={4}&isVirtualization={5}&repositoryId={6}",
                Uri.EscapeDataString(basePath ?? string.Empty), Uri.EscapeDataString(folder ?? string.Empty), Uri.EscapeDataString(ip ?? string.Empty), serverType, serverId, isVirtualization == 1, repositoryId);
        }

        /// <summary>
        /// A file as the browser offers it for picking: its path on the server.
        /// </summary>
        private string F2URL_Download(string basePath, string path, string ip, int serverType, int serverId = 0, bool isBackup = false)
        {
            var file = string.Concat(basePath, path);
            return serverType == (int)BRARENEX.Services.WCF.DataContracts.ServerType.Unix ? file.Replace('\\', '/') : file;
        }

        #endregion Urls
    }
}
