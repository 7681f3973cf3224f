using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Collections;
using BRARENEX.Web.Common.Constants.Languages;
using BRARENEX.Web.Common.Controllers;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Filters;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Models.WebsiteIO;

namespace BRARENEX.Web.Controllers
{
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class WebsiteIOController : BaseController
    {
        private readonly WebsiteIOServiceClient _client;
        private readonly WebsitesServiceClient _websitesClient;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebsiteIOController()
        {
            _client = new WebsiteIOServiceClient();
            _websitesClient = new WebsitesServiceClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Browse(WebsiteFilesSearchModel websiteFilesSearch)
        {
            {
                var webSite = WebSitesList.WsModels[websiteFilesSearch.WebsiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                ViewBag.Size = PublicHelper.GetPageSize();
                if (webSite != null)
                {
                    data = _client.FileList(websiteFilesSearch.WebsiteId);
                }
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], webSite?.Catalog, websiteFilesSearch.WebsiteId, websiteFilesSearch.PageNumber, websiteFilesSearch.Keyword, "Path", "asc")
                    : new WebsiteFilesSearchModel("/", websiteFilesSearch.WebsiteId, websiteFilesSearch.Keyword);
                ViewBag.BasePath = searchModel.Path;
                ViewBag.WebsiteRoot = webSite?.Catalog;
                ViewBag.WebsiteId = websiteFilesSearch.WebsiteId.ToString();
                data.PageSize = ViewBag.Size;
                ViewBag.Count = data.Count;
                CurrentPage.SetSubTitle("All Files for DomainName");
                ViewBag.ActiveTabIndex = 0;
                ViewBag.ActiveSubTabIndex = 1;
                return View("IoContent", data);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult GetDetail(int websiteId, string newBasePath)
        {
            {
                var webSite = WebSitesList.WsModels[websiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                if (null != webSite && IsWithinCatalog(webSite.Catalog, newBasePath))
                {
                    webSite.BasePath = newBasePath;
                    data = _client.FileList(websiteId);
                }
                return Json(new
                {
                    Count = data.Count,
                    PageSize = data.PageSize,
                    Items = data.ResultData
                }, JsonRequestBehavior.AllowGet);
            }
        }


        private static bool IsWithinCatalog(string catalog, string path)
        {
            if (string.IsNullOrEmpty(path))
                return true;
            try
            {
                var root = Path.GetFullPath(string.IsNullOrEmpty(catalog) ? "." : catalog)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var full = Path.GetFullPath(Path.Combine(root, path.TrimStart('/', '\\')))
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }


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
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], null != webSite ? webSite.Catalog : null, websiteId)
                    : new WebsiteFilesSearchModel(null, null == webSite ? null : webSite.Catalog, websiteId);
                ViewBag.BasePath = searchModel.Path;
                ViewBag.WebsiteRoot = null == webSite ? null : webSite.Catalog;
                return PartialView("LeftWrapper", data);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult FoldersLeft(WebsiteFilesSearchModel websiteFilesSearch)
        {
            {
                var webSite = WebSitesList.WsModels[websiteFilesSearch.WebsiteId];
                var data = new SearchDataOutModel<FileFolderModel>(new ResultOutModel<List<FileFolderModel>>() { ResultData = new List<FileFolderModel>(), Count = 0 }, PublicHelper.GetPageSize());
                if (null != webSite)
                {
                    data = _client.FileList(websiteFilesSearch.WebsiteId);
                    foreach (var item in data.ResultData)
                    {
                        item.BasePath = item.Path;
                        item.DisplayText = item.Name;
                    }
                }
                WebsiteFilesSearchModel searchModel = !string.IsNullOrEmpty(Request.Params["path"])
                    ? new WebsiteFilesSearchModel(Request.Params["path"], null != webSite ? webSite.Catalog : null, websiteFilesSearch.WebsiteId, websiteFilesSearch.PageNumber, websiteFilesSearch.Keyword, "Path", "asc")
                    : new WebsiteFilesSearchModel("/", websiteFilesSearch.WebsiteId, websiteFilesSearch.Keyword);
                data.PageSize = PublicHelper.GetPageSize();
                ViewBag.BasePath = searchModel.Path;
                ViewBag.WebsiteId = websiteFilesSearch.WebsiteId.ToString();
                if (null != webSite)
                    ViewBag.WebsiteRoot = webSite.Catalog;
                var viewHtml = HttpHelper.RenderPartialViewToString(this, "LeftFolder", data);
                return Json(new
                {
                    Html = viewHtml,
                    Count = data.Count
                }, JsonRequestBehavior.AllowGet);
            }
        }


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

                var message = result == null
                    ? $"There was an internal system error. Please check logs."
                    : (result.Success ? "Rename done." : result.Message);
                return Json(new
                {
                    Success = result == null ? false : result.Success,
                    Message = message,
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult CreateNew(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Create/Edit done.";
                var result = _client.CreateEdit(websiteId, model);
                return Json(new
                {
                    Success = result == null ? false : result.Success,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.Success ? string.Concat("Create/Edit done.<br/>",
                    result.Message,
                    "<br/>",
                    Path.Combine(model.Path, model.FileName)
                    ) : result.Message),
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
                    Success = result == null ? false : result.Success,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.Success ? "Delete done." : result.Message),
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
                    Success = result == null ? false : result.Success,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.Success ? "Unzip done." : result.Message),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonResult Zip(int websiteId, WebsiteFilesZipModel model)
        {
            {
                var file = System.IO.Path.Combine(model.Path, model.FileName);
                ViewBag.Title = "Zip done.";
                FileContentModel result;
                if (model.HasMultiple(model.FileNames))
                    result = _client.ZipMultiple(websiteId, model);
                else
                    result = _client.ZipSingle(websiteId, new WebsiteObjectRenameModel(model.Path, $"{file}.zip", $"{file}"));
                return Json(new
                {
                    Success = result == null ? false : result.Success,
                    Message = result == null ? "There is internal system error. Please check logs." : (result.Success ? "Zip done." : result.Message),
                }, JsonRequestBehavior.AllowGet);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Edit(int websiteId, WebsiteIoModel model)
        {
            {
                CurrentPage.SetSubTitle("File View");
                ViewBag.WebsiteId = model.Path.EndsWith(".html") ? websiteId : 0;
                FileContentOutModel result = _client.GetFileContent(websiteId, model);
                if (Request.IsAjaxRequest())
                    return Json(new
                    {
                        Success = result != null && result.Success,
                        Message = result != null ? (result.Success ? "Get Data done." : result.Message) : "There is internal system error. Please check logs.",
                        Data = result == null ? string.Empty : result.Content
                    }, JsonRequestBehavior.AllowGet);
                if (result == null)
                {
                    ViewBag.Title = "Get Data failed";
                    return View("SingleMessage", result);
                }
                if (!result.Success)
                {
                    return View("SingleMessage",
                        new
                        {
                            Id = 0,
                            TitleValue = result.Message,
                            Success = result.Success,
                            Layout = "_PopUp"
                        });
                }
                switch (result.FileType)
                {
                    case "PageHtml":
                        {
                            ViewBag.Title = "Page Manager HTML Editor for " + model.FileName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("PageEdit",
                                new PageEditModel(model.Id, model.FileName, result.Text,
                                    model.FullPath, result.Success)
                                {
                                    Title = $"{webSite.Domain} - {model.FileName}"
                                });
                        }
                    case "Css":
                        {
                            ViewBag.Title = "Page Manager CSS Editor for " + model.FileName;
                            var viewModel = new WebsiteObjectModel(websiteId, model.Id, model.FileName, result.Text,
                                model.FullPath);
                            return View("EditCss", viewModel);
                        }
                    case "Js":
                        {
                            ViewBag.Title = "Page Manager Javascript Editor for " + model.FileName;
                            var jsmodel = new WebsiteObjectModel(websiteId, model.Id, model.FileName, result.Text,
                                model.FullPath);
                            return View("EditText", jsmodel);
                        }
                    default:
                        {
                            ViewBag.Title = "Page Manager Text Editor for " + model.FileName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("TextEdit",
                                new PageEditModel(model.Id, model.FileName, result.Text,
                                    model.FullPath, result.Success)
                                {
                                    Title = $"{webSite.Domain} - {model.FileName}"
                                });
                        }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult CodeEdit(int websiteId, WebsiteIoModel model)
        {
            {
                ViewBag.Title = "Code Editing";
                ViewBag.WebsiteId = model.Path.EndsWith(".html") ? websiteId : 0;
                var result = _client.GetFileContent(websiteId, model);
                if (result == null)
                    return View("ErrorMessage", result);
                if (!result.Success)
                    return View("Error",
                        new
                        {
                            Id = 0,
                            TitleValue = result.Message,
                            Success = result.Success,
                            Layout = "_PopUp"
                        });
                switch (result.FileType)
                {
                    case "PageHtml":
                        {
                            ViewBag.Title = "Page Manager HTML Editor for " + model.FileName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("PageEdit",
                                new PageEditModel(model.Id, model.FileName, result.Text,
                                    model.FullPath, result.Success)
                                {
                                    Title = $"{webSite.Domain} - {model.FileName}"
                                });
                        }
                    case "Css":
                        {
                            ViewBag.Title = "Page Manager CSS Editor for " + model.FileName;
                            var viewModel = new WebsiteObjectModel(websiteId, model.Id, model.FileName, result.Text,
                                model.FullPath);
                            return View("EditCss", viewModel);
                        }
                    case "Js":
                        {
                            ViewBag.Title = "Page Manager Javascript Editor for " + model.FileName;
                            var jsmodel = new WebsiteObjectModel(websiteId, model.Id, model.FileName, result.Text,
                                model.FullPath);
                            return View("EditText", jsmodel);
                        }
                    default:
                        {
                            ViewBag.Title = "Page Manager Text Editor for " + model.FileName;
                            var webSite = WebSitesList.WsModels[websiteId];
                            return View("TextEdit",
                                new PageEditModel(model.Id, model.FileName, result.Text,
                                    model.FullPath, result.Success)
                                {
                                    Title = $"{webSite.Domain} - {model.FileName}"
                                });
                        }
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpPost]
        public ActionResult Update(FileContentOutModel model)
        {
            {
                ViewBag.Title = "Update Successful";
                return View("CodeEdit", model);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileContentResult Download(int websiteId, WebsiteIoModel model)
        {
            {
                var result = _client.Download(websiteId, model);
                if (result != null && result.Success && null != result.Content)
                    return File(result.Content, "application/octet-stream", model.FileName);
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
                var webSite = WebSitesList.WsModels[websiteid];
                var webSiteCatalog = null != webSite ? webSite.Catalog : Path.GetRandomFileName();
                string extPath;
                if (string.IsNullOrEmpty(path) || path.Equals("/"))
                    extPath = webSiteCatalog;
                else
                    extPath = Path.GetFileName(Path.Combine(webSiteCatalog, path));
                return View("Upload", new WebsiteFileUploadModel(null != webSite ? webSite.Catalog : string.Empty, extPath));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [ValidateRights("WebsiteIO-Upload", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult UploadFiles(WebsiteFileUploadModel model, IEnumerable<HttpPostedFileBase> files)
        {
            {
                ViewBag.Title = "Upload file(s) done.";
                FileContentModel result = _client.Save(model, files);
                return View("SingleResultMessage",
                    new
                    {
                        Id = 0,
                        TitleValue = result == null ? "There is internal system error. Please check logs." : (result.Success ? "Successful." : result.Message),
                        Success = result == null ? false : result.Success,
                        ReturnPath = result == null ? "/" : model.Path,
                        DisplayTextValue = result == null ? "There is internal system error. Please check logs." : (result.Success ? "Successful." : result.Message),
                        Layout = "_PopUp"
                    });
            }
        }
    }
}
