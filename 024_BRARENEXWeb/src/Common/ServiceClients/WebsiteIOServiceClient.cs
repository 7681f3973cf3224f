using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
            // The website id travels inside the search model; the folder and whether files are
            // left out go in the query.
            var model = GetResponse<FileFolderListModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.GetAll()), websiteFilesSearch.WebsiteId)
                + "?BasePath=" + HttpUtility.UrlEncode(websiteFilesSearch.BasePath) + "&SkipFiles=" + websiteFilesSearch.SkipFiles);
            return Outcome(model);
        }

        public StatusModel CreateNew(int websiteId, WebsiteIoModel inputModel)
        {
            // The website id always goes in the route and the model in the body, for example
            // "websites/5/io/new". The file and folder calls below follow the same pattern.
            var model = PostResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.New()), websiteId), inputModel);
            return Outcome(model);
        }

        public StatusModel Upload(int websiteId, WebsiteFileContentModel inputModel)
        {
            var model = PostResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.Upload()), websiteId), inputModel);
            return Outcome(model);
        }

        public StatusModel Rename(int websiteId, WebsiteObjectRenameModel inputModel)
        {
            var model = PutResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.Rename()), websiteId), inputModel);
            return Outcome(model);
        }

        public StatusModel Zip(int websiteId, WebsiteFilesZipModel inputModel)
        {
            // Zipping puts to the DownloadAll route, not to one named for zipping, so renaming
            // either side breaks this link.
            var model = PutResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.DownloadAll()), websiteId), inputModel);
            return Outcome(model);
        }

        /// <summary>
        /// Zips the one file or folder named by ObjectName into the archive named by ObjectNewName,
        /// both in the folder BasePath.
        /// </summary>
        public StatusModel ZipSingle(int websiteId, WebsiteObjectRenameModel inputModel)
        {
            return Zip(websiteId, new WebsiteFilesZipModel
            {
                BasePath = inputModel.BasePath,
                FilesName = new List<string> { Path.GetFileName(inputModel.ObjectName) },
                ArchieveName = Path.GetFileName(inputModel.ObjectNewName)
            });
        }

        public StatusModel Unzip(int websiteId, WebsiteIoModel inputModel)
        {
            var model = PutResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.UnzipFile()), websiteId), inputModel);
            return Outcome(model);
        }

        public StatusModel Delete(int websiteId, WebsiteIoModel inputModel)
        {
            var model = DeleteResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.Delete()), websiteId) + Query(inputModel));
            return Outcome(model);
        }

        public FileContentOutModel GetFileContent(int websiteId, WebsiteIoModel inputModel)
        {
            var model = Outcome(GetResponse<FileContentOutModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.GetFile()), websiteId) + Query(inputModel) + "&Binary=" + inputModel.Binary));
            model.WebsiteId = websiteId;
            model.ObjectName = inputModel.ObjectName;
            model.BasePath = inputModel.BasePath;
            return model;
        }

        public StatusModel SaveFileContent(int websiteId, WebsiteFileContentModel inputModel)
        {
            var model = PutResponse<StatusModel>(string.Format(GetControllerAction<WebsiteIOController>(a => a.SaveFile()), websiteId), inputModel);
            return Outcome(model);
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

        /// <summary>
        /// The files and folders of the folder the file manager shows for the website
        /// (WebSitesList.WsModels[websiteId].BasePath; the website's folder for none).
        /// </summary>
        public SearchDataOutModel<FileFolderModel> FileList(int websiteId)
        {
            var webSite = WebSitesList.WsModels[websiteId];
            return FileList(new WebsiteFilesSearchModel(webSite == null ? null : webSite.BasePath, null, websiteId) { SkipFiles = false });
        }

        /// <summary>
        /// The files and folders of the search's folder, as one page of results.
        /// </summary>
        public SearchDataOutModel<FileFolderModel> FileList(WebsiteFilesSearchModel websiteFilesSearch)
        {
            var list = GetAllFilesAndFolders(websiteFilesSearch);
            var items = list == null || list.SubFolderStructure == null ? new List<FileFolderModel>() : list.SubFolderStructure.ToList();
            return new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>> { ResultData = items, Count = items.Count }, PublicHelper.GetPageSize());
        }

        /// <summary>
        /// Uploads each posted file into the folder BasePath of the website; stops at the first
        /// one refused.
        /// </summary>
        public StatusModel Save(WebsiteFileUploadModel model, IEnumerable<HttpPostedFileBase> files)
        {
            var status = new StatusModel { IsSuccess = true };
            foreach (var file in (files ?? Enumerable.Empty<HttpPostedFileBase>()).Where(f => f != null))
            {
                var content = new byte[file.ContentLength];
                file.InputStream.Read(content, 0, content.Length);
                status = Upload(model.WebsiteId, new WebsiteFileContentModel { FileName = Path.GetFileName(file.FileName), BasePath = model.BasePath, BinaryData = content, IsFile = true });
                if (status == null || !status.IsSuccess)
                    break;
            }
            return status;
        }

        /// <summary>
        /// The back end's answer, done when its status is 200 (the back end writes no IsSuccess;
        /// a refusal is a 400 with its reason in ErrorDesc).
        /// </summary>
        private static T Outcome<T>(ServiceResponse<T> response) where T : StatusModel, new()
        {
            var result = response.GenericResult ?? new T();
            result.IsSuccess = response.StatusCode == HttpStatusCode.OK;
            return result;
        }

        /// <summary>
        /// The query naming a file or folder of the website for the GET and DELETE routes.
        /// </summary>
        private static string Query(WebsiteIoModel inputModel)
        {
            return "?ObjectName=" + HttpUtility.UrlEncode(inputModel.ObjectName) + "&BasePath=" + HttpUtility.UrlEncode(inputModel.BasePath) + "&IsFile=" + inputModel.IsFile;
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
