/*
 * Serves the web UI for browsing and editing a site's files. Actions look up the site in
 * WebSitesList.WsModels by id, then call WebsiteIOServiceClient to list, rename, create, delete,
 * zip, unzip, read, save, download or upload, and return the result as a view, partial view, JSON
 * object or file. Most listing actions start from an empty, page-sized result and replace it with
 * the service listing only when the site is found, so their views get a model either way. Mutating
 * actions turn a null service result into an internal-error message; otherwise they report
 * IsSuccess with a fixed text or the service's ErrorDesc. Editing actions pick the editor view
 * from the FileType the service returns, and GetDetail checks the requested path against the site
 * root before listing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Models.WebsiteIO;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets ASP.NET run several requests from the same session at once without
    /// the exclusive session lock, because these actions only read session data.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class WebsiteIOController : BaseController
    {
        /// <summary>
        /// Client for the file-system service behind every file operation in this controller.
        /// </summary>
        private readonly WebsiteIOServiceClient _client;
        private readonly WebsitesServiceClient _websitesClient;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebsiteIOController()
        {
            // Each controller instance builds its own pair of service clients.
            _client = new WebsiteIOServiceClient();
            _websitesClient = new WebsitesServiceClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Browse(WebsiteFilesSearchModel websiteFilesSearch)
        {
            {
                // The site is resolved first because its RootFolderPath feeds both the search
                // model and ViewBag.WebsiteRoot.
                var webSite = WebSitesList.WsModels[websiteFilesSearch.WebsiteId];
                // Empty default (no items, Count 0, standard page size), so the view still renders
                // when the site id matches no site.
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                ViewBag.Size = PublicHelper.GetPageSize();
                if (webSite != null)
                {
                    data = _client.FileList(websiteFilesSearch.WebsiteId);
                }
                // Request.Params also covers query string and form values. With a "path" value,
                // the search is built relative to the site root, sorted by "Path" ascending.
                // Without one, it starts at "/". Only its BasePath is used afterwards.
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], webSite?.RootFolderPath, websiteFilesSearch.WebsiteId, websiteFilesSearch.PageNumber, websiteFilesSearch.Keyword, "Path", "asc")
                    : new WebsiteFilesSearchModel("/", websiteFilesSearch.WebsiteId, websiteFilesSearch.Keyword);
                ViewBag.BasePath = searchModel.BasePath;
                ViewBag.WebsiteRoot = webSite?.RootFolderPath;
                ViewBag.WebsiteId = websiteFilesSearch.WebsiteId.ToString();
                // Overrides whatever page size the service returned with the value stored in
                // ViewBag.Size, so the view and the pager use the same size.
                data.PageSize = ViewBag.Size;
                ViewBag.Count = data.Count;
                CurrentPage.SetSubTitle("All Files for DomainName");
                ViewBag.ActiveTabIndex = 0;
                ViewBag.ActiveSubTabIndex = 1;
                return View("IoContent", data);
            }
        }


        /// <summary>
        /// Returns one folder level as JSON for client-side navigation. Items come back only when
        /// the site exists and newBasePath stays inside its root; otherwise the reply has an empty
        /// Items list and Count 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult GetDetail(int websiteId, string newBasePath)
        {
            {
                var webSite = WebSitesList.WsModels[websiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                if (null != webSite && IsWithinCatalog(webSite.RootFolderPath, newBasePath))
                {
                    // SkipFiles is false so the listing includes files as well as folders.
                    var searchModel = new WebsiteFilesSearchModel(newBasePath, webSite.RootFolderPath, websiteId) { SkipFiles = false };
                    data = _client.FileList(searchModel);
                }
                // AllowGet is required because MVC refuses to return JSON to a GET request by
                // default.
                return Json(new
                {
                    Count = data.Count,
                    PageSize = data.PageSize,
                    Items = data.ResultData
                }, JsonRequestBehavior.AllowGet);
            }
        }


        /// <summary>
        /// Tells whether path, taken as relative to catalog, resolves to a location inside catalog.
        /// Both sides are normalised with Path.GetFullPath and given one trailing separator before
        /// the prefix test. Example: catalog "C:\sites\a" with path "/css/../img" gives
        /// "C:\sites\a\img\", which starts with "C:\sites\a\" and returns true. Path "../b" gives
        /// "C:\sites\b\" and returns false. The trailing separator also keeps "C:\sites\ab" from
        /// matching root "C:\sites\a".
        /// </summary>
        private static bool IsWithinCatalog(string catalog, string path)
        {
            // An empty path means the root itself, so it is accepted.
            if (string.IsNullOrEmpty(path))
                return true;
            try
            {
                // An empty catalog falls back to the current directory. Trimming, then appending
                // exactly one separator, makes "C:\x" and "C:\x\" compare the same way.
                var root = Path.GetFullPath(string.IsNullOrEmpty(catalog) ? "." : catalog)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Leading slashes are stripped so Path.Combine treats the path as relative. A path
                // that is still rooted, such as "D:\y", replaces root in Combine and then fails
                // the prefix test.
                var full = Path.GetFullPath(Path.Combine(root, path.TrimStart('/', '\\')))
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The comparison ignores case, as Windows file paths do.
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // GetFullPath throws on malformed input such as illegal characters; any such
                // failure counts as outside the catalog.
                return false;
            }
        }


        /// <summary>
        /// Renders the left-hand folder tree partial. websiteId defaults to 0 when the request does
        /// not supply it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartialViewResult FolderMgr(int websiteId = 0)
        {
            {
                var webSite = WebSitesList.WsModels[websiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                if (null != webSite)
                {
                    data = _client.FileList(websiteId);
                }
                // With no "path" parameter, the base path is passed as null rather than "/",
                // unlike Browse and FoldersLeft.
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], null != webSite ? webSite.RootFolderPath : null, websiteId)
                    : new WebsiteFilesSearchModel(null, null == webSite ? null : webSite.RootFolderPath, websiteId);
                ViewBag.BasePath = searchModel.BasePath;
                ViewBag.WebsiteRoot = null == webSite ? null : webSite.RootFolderPath;
                return PartialView("LeftWrapper", data);
            }
        }


        /// <summary>
        /// Returns the left folder tree as rendered HTML inside JSON, together with the item count,
        /// so the client can replace the tree in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult FoldersLeft(WebsiteFilesSearchModel websiteFilesSearch)
        {
            {
                var webSite = WebSitesList.WsModels[websiteFilesSearch.WebsiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                if (null != webSite)
                {
                    data = _client.FileList(websiteFilesSearch.WebsiteId);
                    // Each item's BasePath is set to its FullPath and its DisplayText to its Name,
                    // so the LeftFolder view can link each node by its full path.
                    foreach (var item in data.ResultData)
                    {
                        item.BasePath = item.FullPath;
                        item.DisplayText = item.Name;
                    }
                }
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], null != webSite ? webSite.RootFolderPath : null, websiteFilesSearch.WebsiteId, websiteFilesSearch.PageNumber, websiteFilesSearch.Keyword, "Path", "asc")
                    : new WebsiteFilesSearchModel("/", websiteFilesSearch.WebsiteId, websiteFilesSearch.Keyword);
                // Forces the standard page size regardless of what the service returned.
                data.PageSize = PublicHelper.GetPageSize();
                ViewBag.BasePath = searchModel.BasePath;
                ViewBag.WebsiteId = websiteFilesSearch.WebsiteId.ToString();
                if (null != webSite)
                    ViewBag.WebsiteRoot = webSite.RootFolderPath;
                // The partial view is rendered to a string here, so the ViewBag values above must
                // already be set at this point.
                var viewHtml = RenderViewToString("LeftFolder", data);
                return Json(new
                {
                    Html = viewHtml,
                    Count = data.Count
                }, JsonRequestBehavior.AllowGet);
            }
        }


        /// <summary>
        /// Renders the right-hand file list for the given search model. The model goes straight to
        /// the service without a site lookup or path check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartialViewResult FoldersRight(WebsiteFilesSearchModel websiteFilesSearch)
        {
            {
                ViewBag.Size = PublicHelper.GetPageSize();
                var data = _client.FileList(websiteFilesSearch);
                return PartialView("RightContent", data);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult Rename(int websiteId, WebsiteObjectRenameModel model)
        {
            {
                ViewBag.Title = "Rename done.";
                var result = _client.Rename(websiteId, model);

                // A null result means the service call produced nothing usable and is reported as
                // an internal error. Otherwise the service's ErrorDesc is shown on failure.
                var message = result == null
                    ? $"There was an internal system error. Please check logs."
                    : (result.IsSuccess ? "Rename done." : result.ErrorDesc);
                return Json(new
                {
                    Success = result == null ? false : result.IsSuccess,
                    Message = message,
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult CreateNew(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Create/Edit done.";
                var result = _client.CreateNew(websiteId, model);
                // On success, the message joins the fixed text, any ErrorDesc text and the
                // combined BasePath/ObjectName path with "<br/>" line breaks.
                return Json(new
                {
                    Success = result == null ? false : result.IsSuccess,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? string.Concat("Create/Edit done.<br/>",
                    result.ErrorDesc,
                    "<br/>",
                    Path.Combine(model.BasePath, model.ObjectName)
                    ) : result.ErrorDesc),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult Delete(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Delete done.";
                var result = _client.Delete(websiteId, model);
                return Json(new
                {
                    Success = result == null ? false : result.IsSuccess,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Delete done." : result.ErrorDesc),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult Unzip(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Unzip done.";
                var result = _client.Unzip(websiteId, model);
                return Json(new
                {
                    Success = result == null ? false : result.IsSuccess,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Unzip done." : result.ErrorDesc),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult Zip(int websiteId, WebsiteFilesZipModel model)
        {
            {
                // The first selected name is combined with BasePath. When FilesName is null or
                // empty, Path.Combine with string.Empty returns just BasePath.
                var file = System.IO.Path.Combine(model.BasePath, model.FilesName != null && model.FilesName.Count > 0 ? model.FilesName[0] : string.Empty);
                ViewBag.Title = "Zip done.";
                StatusModel result;
                // Several files go to the multi-file Zip call. Otherwise ZipSingle gets the base
                // path, the archive name and the single file path. With no ArchieveName, the
                // archive is named after the file: BasePath "docs" and FilesName ["a.txt"] give
                // file "docs\a.txt" and archive "docs\a.txt.zip".
                if (model.HasMultiple(model.FilesName))
                    result = _client.Zip(websiteId, model);
                else
                    result = _client.ZipSingle(websiteId, new WebsiteObjectRenameModel(model.BasePath, string.IsNullOrEmpty(model.ArchieveName) ? $"{file}.zip" : model.ArchieveName, $"{file}"));
                return Json(new
                {
                    Success = result == null ? false : result.IsSuccess,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Zip done." : result.ErrorDesc),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        /// <summary>
        /// Loads a file's content and opens the editor that matches its type, or returns the
        /// content as JSON for AJAX callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Edit(int websiteId, WebsiteIoModel model)
        {
            {
                CurrentPage.SetSubTitle("File View");
                // ViewBag.WebsiteId is the real id only when BasePath ends with ".html"; for any
                // other path it is 0.
                ViewBag.WebsiteId = model.BasePath.EndsWith(".html") ? websiteId : 0;
                FileContentOutModel result = _client.GetFileContent(websiteId, model);
                // AJAX requests return before any view handling. Data is an empty string when the
                // service result is null.
                if (Request.IsAjaxRequest())
                    return Json(new
                    {
                        Success = result != null && result.IsSuccess,
                        Message = result != null ? (result.IsSuccess ? "Get Data done." : result.ErrorDesc) : "There is internal system error. Please check logs.",
                        Data = result == null ? string.Empty : result.TextData
                    }, JsonRequestBehavior.AllowGet);
                // The null result itself is passed as the view model here.
                if (result == null)
                {
                    ViewBag.Title = "Get Data failed";
                    return View("SingleMessage", result);
                }
                if (!result.IsSuccess)
                {
                    // Failures render the message view with an anonymous model that carries the
                    // error text and the "_PopUp" layout.
                    return View("SingleMessage",
                        new
                        {
                            Id = 0,
                            TitleValue = result.ErrorDesc,
                            Success = result.IsSuccess,
                            Layout = "_PopUp"
                        });
                }
                // The FileType string from the service picks the editor. "PageHtml" and unknown
                // types use PageEditModel titled with the site name; "Css" and "Js" use
                // WebsiteObjectModel.
                switch (result.FileType)
                {
                    case "PageHtml":
                        {
                            ViewBag.Title = "Page Manager HTML Editor for " + model.ObjectName;
                            // The site name is read for the editor title, so this branch depends
                            // on websiteId resolving to a site.
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("PageEdit",
                                new PageEditModel(model.Id, model.ObjectName, result.TextData,
                                    model.FullPath, result.IsSuccess)
                                {
                                    Title = $"{webSite.WebsiteName} - {model.ObjectName}"
                                });
                        }
                    case "Css":
                        {
                            ViewBag.Title = "Page Manager CSS Editor for " + model.ObjectName;
                            var viewModel = new WebsiteObjectModel(websiteId, model.Id, model.ObjectName, result.TextData,
                                model.FullPath);
                            return View("EditCss", viewModel);
                        }
                    case "Js":
                        {
                            ViewBag.Title = "Page Manager Javascript Editor for " + model.ObjectName;
                            var jsmodel = new WebsiteObjectModel(websiteId, model.Id, model.ObjectName, result.TextData,
                                model.FullPath);
                            return View("EditText", jsmodel);
                        }
                    default:
                        {
                            ViewBag.Title = "Page Manager Text Editor for " + model.ObjectName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("TextEdit",
                                new PageEditModel(model.Id, model.ObjectName, result.TextData,
                                    model.FullPath, result.IsSuccess)
                                {
                                    Title = $"{webSite.WebsiteName} - {model.ObjectName}"
                                });
                        }
                }
            }
        }


        /// <summary>
        /// Follows the same flow as Edit but renders inside the Browse layout and has no AJAX
        /// branch. Its failure paths use the "ErrorMessage" and "Error" views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult CodeEdit(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Code Editing";
                ViewBag.WebsiteId = model.BasePath.EndsWith(".html") ? websiteId : 0;
                var result = _client.GetFileContent(websiteId, model);
                if (result == null)
                    return View("ErrorMessage", result);
                if (!result.IsSuccess)
                    return View("Error",
                        new
                        {
                            Id = 0,
                            TitleValue = result.ErrorDesc,
                            Success = result.IsSuccess,
                            Layout = "_PopUp"
                        });
                // Same FileType-to-editor mapping as in Edit, so a change to one switch needs the
                // same change in the other.
                switch (result.FileType)
                {
                    case "PageHtml":
                        {
                            ViewBag.Title = "Page Manager HTML Editor for " + model.ObjectName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("PageEdit",
                                new PageEditModel(model.Id, model.ObjectName, result.TextData,
                                    model.FullPath, result.IsSuccess)
                                {
                                    Title = $"{webSite.WebsiteName} - {model.ObjectName}"
                                });
                        }
                    case "Css":
                        {
                            ViewBag.Title = "Page Manager CSS Editor for " + model.ObjectName;
                            var viewModel = new WebsiteObjectModel(websiteId, model.Id, model.ObjectName, result.TextData,
                                model.FullPath);
                            return View("EditCss", viewModel);
                        }
                    case "Js":
                        {
                            ViewBag.Title = "Page Manager Javascript Editor for " + model.ObjectName;
                            var jsmodel = new WebsiteObjectModel(websiteId, model.Id, model.ObjectName, result.TextData,
                                model.FullPath);
                            return View("EditText", jsmodel);
                        }
                    default:
                        {
                            ViewBag.Title = "Page Manager Text Editor for " + model.ObjectName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("TextEdit",
                                new PageEditModel(model.Id, model.ObjectName, result.TextData,
                                    model.FullPath, result.IsSuccess)
                                {
                                    Title = $"{webSite.WebsiteName} - {model.ObjectName}"
                                });
                        }
                }
            }
        }


        /// <summary>
        /// Saves edited text back through the service and redisplays the posted model in the
        /// CodeEdit view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpPost]
        public ActionResult Update(FileContentOutModel model)
        {
            {
                // The posted fields are copied into a WebsiteFileContentModel with IsFile set to
                // true, so the service writes a file rather than a folder.
                var result = _client.SaveFileContent(model.WebsiteId, new WebsiteFileContentModel { FileName = model.ObjectName, BasePath = model.BasePath, TextData = model.TextData, IsFile = true });
                // The outcome is reported only through ViewBag.Title: internal error, "Update
                // Successful", or the service's ErrorDesc.
                ViewBag.Title = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Update Successful" : result.ErrorDesc);
                return View("CodeEdit", model);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileContentResult Download(int websiteId, WebsiteIoModel model)
        {
            {
                // Binary is set before the call so the service returns BinaryData instead of text.
                // This changes the caller's model object.
                model.Binary = true;
                var result = _client.GetFileContent(websiteId, model);
                // The file is sent as a generic binary stream, with ObjectName as the download
                // name, only when the call succeeded and returned bytes.
                if (result != null && result.IsSuccess && null != result.BinaryData)
                    return File(result.BinaryData, "application/octet-stream", model.ObjectName);
                // Any other outcome returns null instead of a file.
                return null;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Upload(int websiteid, string path)
        {
            {
                ViewBag.WebsiteId = websiteid;
                // When no site is found, the catalog is a random name from Path.GetRandomFileName.
                var webSite = WebSitesList.WsModels[websiteid];
                var webSiteCatalog = null != webSite ? webSite.RootFolderPath : Path.GetRandomFileName();
                string extPath;
                // An empty path or "/" selects the catalog itself. Any other path has its leading
                // slashes removed, so "/img/" becomes "img/".
                if (string.IsNullOrEmpty(path) || path.Equals("/"))
                    extPath = webSiteCatalog;
                else
                    extPath = path.TrimStart('/', '\\');
                // The model receives the site root, or an empty string when no site is found,
                // together with the chosen subpath.
                return View("Upload", new WebsiteFileUploadModel(null != webSite ? webSite.RootFolderPath : string.Empty, extPath));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult UploadFiles(WebsiteFileUploadModel model, IEnumerable<HttpPostedFileBase> files)
        {
            {
                ViewBag.Title = "Upload file(s) done.";
                // Passes the upload model and all posted files to the service in one call.
                StatusModel result = _client.Save(model, files);
                // The result page links back to model.BasePath after a service reply, or to "/"
                // when the result is null.
                return View("SingleResultMessage",
                    new
                    {
                        Id = 0,
                        TitleValue = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Successful." : result.ErrorDesc),
                        Success = result == null ? false : result.IsSuccess,
                        ReturnPath = result == null ? "/" : model.BasePath,
                        DisplayTextValue = result == null ? "There is internal system error. Please check logs." : (result.IsSuccess ? "Successful." : result.ErrorDesc),
                        Layout = "_PopUp"
                    });
            }
        }
    }
}
