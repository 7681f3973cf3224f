using System.Web;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.WebsiteIO;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// None of these calls passes a database name, unlike the other clients, so the default that
    /// ServiceClientBase applies is used.
    /// </summary>
    public class WebsiteIOServiceClient : ServiceClientBase
    {
        public FileFolderListModel GetAllFilesAndFolders(WebsiteFilesSearchModel websiteFilesSearch)
        {
            // The search model is posted as is; no website id is added to the query here, so it
            // has to travel inside the model.
            var model = PostResponse<FileFolderListModel>(GetControllerAction<WebsiteIOController>(a => a.GetAll()), websiteFilesSearch);
            return model.GenericResult;
        }

        public StatusModel CreateNew(int websiteId, WebsiteIoModel inputModel)
        {
            // The website id always goes in the query string and the model in the body, for
            // example "<route>?websiteId=5". The file and folder calls below follow the same
            // pattern.
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.New()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel Upload(int websiteId, WebsiteFileContentModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.Upload()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel Rename(int websiteId, WebsiteObjectRenameModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.Rename()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel Zip(int websiteId, WebsiteFilesZipModel inputModel)
        {
            // Zipping posts to the DownloadAll action, not to an action named for zipping, so
            // renaming either side breaks this link.
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.DownloadAll()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel Unzip(int websiteId, WebsiteIoModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.UnzipFile()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel Delete(int websiteId, WebsiteIoModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.Delete()), websiteId), inputModel);
            return model.GenericResult;
        }

        public FileContentOutModel GetFileContent(int websiteId, WebsiteIoModel inputModel)
        {
            var model = PostResponse<FileContentOutModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.GetFile()), websiteId), inputModel);
            return model.GenericResult;
        }

        public StatusModel SaveFileContent(int websiteId, WebsiteFileContentModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.SaveFile()), websiteId), inputModel);
            return model.GenericResult;
        }

        /// <summary>
        /// The result is only a status model, so any file bytes have to be delivered by some other
        /// path than this return value.
        /// </summary>
        public StatusModel DownloadFile(int websiteId, FileTransferModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format("{0}?websiteId={1}", GetControllerAction<WebsiteIOController>(a => a.DownloadFile()), websiteId), inputModel);
            return model.GenericResult;
        }

        public UserPermissionsModel GetAclPermissions(PermissionsModel permissionsModel)
        {
            var model = PostResponse<UserPermissionsModel>(GetControllerAction<WebsiteIOController>(a => a.GetAclPermissions()), permissionsModel);
            return model.GenericResult;
        }

        /// <summary>
        /// The ACL calls take the website or path only from the permissions model, since no website
        /// id is added to the URL.
        /// </summary>
        public ReturnPermissionsStatusModel SetAclPermissions(PermissionsModel permissionsModel)
        {
            var model = PostResponse<ReturnPermissionsStatusModel>(GetControllerAction<WebsiteIOController>(a => a.SetAclPermissions()), permissionsModel);
            return model.GenericResult;
        }
    }
}
