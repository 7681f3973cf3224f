/*
 * Serves the pages and JSON endpoints for an organization's Skype users: listing, adding, editing
 * the profile, advanced and policy settings, deleting, enabling or disabling, choosing line URIs,
 * and importing users in bulk from a CSV file. AddSkypeUser and the profile, advanced and policy
 * updates check ModelState first and hand the bound model to the service client. They answer with
 * a JSON object whose Success flag and ErrorType tell the page what happened: InvalidData when
 * binding failed, ServerError when the back end refused. Their error texts come from
 * GetModelErrorMessages over ModelState. Bulk import takes two requests: CheckFeasibility saves
 * the upload, parses it with ReadCsvFile and asks the back end which rows can be created, and
 * SaveBulkUser then sends the confirmed list.
 */
namespace BRARENEX.Web.Controllers
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using Common.Enums;
    using Common.ServiceClients;
    using DynamicExpresso;
    using BRARENEX.Common.Helpers;
    using Attributes.ActionFilter;
    using BRARENEX.Web.Helpers;
    using Models.Common;
    using Models.Shared;
    using Models.Setting;
    using Models.Skype;
    using System.Collections;
    using Microsoft.CSharp.RuntimeBinder;
    using Attributes;

    #endregion

    /// <summary>
    /// With read-only session state, requests from one session are not serialized by the session
    /// lock, and the actions can read the session but not change it.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SkypeUsersController : BaseController
    {
        /// <summary>
        /// Created once in the constructor and shared by every action; MVC by default makes a new
        /// controller for each request, so each request gets its own client.
        /// </summary>
        private readonly SkypeUsersServiceClient skypeUsersServiceClient;

        #region Constructors

        /// <summary>
        /// Default parameterless constructor.
        /// </summary>
        public SkypeUsersController()
        {
            this.skypeUsersServiceClient = new SkypeUsersServiceClient();
        }
        #endregion

        #region Actions

        /// <summary>
        /// Get user dashboard
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult UserDashboard(int skypeUserId)
        {
            return View();
        }

        /// <summary>
        /// get skype user list
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId,string organizationName)
        {
            SkypeUserSearchModel searchModel = new SkypeUserSearchModel();
            searchModel.OrganizationId = organizationId;
            #region Page title

            ConfigurePageTitle("AD User Management");

            #endregion
            // The view reads the search model from ViewBag rather than as its model, and View() is
            // called with none; only OrganizationId is set on it here.
            this.ViewBag.SearchModel = searchModel;
            return View();
        }

        /// <summary>
        /// list skype users
        /// </summary>
        /// <param name="searchModel"></param>
        /// <returns></returns>
        public PartialViewResult ListSkypeUsers(SkypeUserSearchModel searchModel)
        {
            // the page of the organization's users the back end lists
            ViewData.Model = this.skypeUsersServiceClient.GetAllSkypeUsers(searchModel);
            // A partial view renders without a layout, so this answer is a fragment of markup for
            // a page that already has one.
            return this.PartialView("_ListSkypeUsers");
        }

        /// <summary>
        /// add skype user
        /// </summary>
        /// <returns></returns>
        [ValidateRights("SkypeUser-AddSkypeUser", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSkypeUser(int organizationId)
        {
            SkypeUserModel skypeUserUserModel = new SkypeUserModel();
            #region Page title

            ConfigurePageTitle("Add Skype User");

            #endregion

            // The POST AddSkypeUser looks up SIP domains by model.OrganizationId, so the form must
            // carry this value back when it posts.
            skypeUserUserModel.OrganizationId = organizationId;
            // the organization's SIP domains the user may be enabled on
            this.ViewBag.SipDomains = new SkypeSIPDomainsServiceClient().GetAllSkypeSIPDomains(new SkypeSIPDomainSearchModel { OrganizationId = organizationId })?.SipDomains ?? new List<SkypeSIPDomainModel>();

            return View(skypeUserUserModel);
        }

        /// <summary>
        /// add skype user
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddSkypeUser(SkypeUserModel model)
        {
            // A model that failed binding or validation never reaches the service; it falls
            // through to the InvalidData reply at the end.
            if (ModelState.IsValid)
            {
                // the user is enabled on the Skype server of its SIP domain
                var sipDomains = new SkypeSIPDomainsServiceClient().GetAllSkypeSIPDomains(new SkypeSIPDomainSearchModel { OrganizationId = model.OrganizationId })?.SipDomains;
                // ServerId is taken from the SIP domain whose id the user picked, overwriting
                // anything the form posted. With domains [{SIPDomainId 3, ServerId 7}],
                // SIPDomainId 3 gives ServerId 7; SIPDomainId 5, or a null lookup result, gives
                // null.
                model.ServerId = sipDomains?.FirstOrDefault(d => d.SIPDomainId == model.SIPDomainId)?.ServerId;
                SkypeUserModel skypeUser = this.skypeUsersServiceClient.AddSkypeUser(model);
                if (skypeUser.IsSuccess)
                {
                    // The reply carries the SkypeUserId the service returned, under that same
                    // property name.
                    return Json(new { Success = true, skypeUser.SkypeUserId });
                }

                // The empty key makes this a model-level error; ErrorDesc is preferred and
                // ErrorCode is the fallback when it is null.
                ModelState.AddModelError("", skypeUser.ErrorDesc ?? skypeUser.ErrorCode);
                return Json(new
                {
                    Success = false,
                    ErrorType = ValidationErrorType.ServerError,
                    ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.ServerError)
                });
            }

            JsonResult jsonResult = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });
            return jsonResult;
        }

        /// <summary>
        /// Retrieve skype user to edit
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditSkypeUser(int skypeUserId)
        {
            #region Page title

            ConfigurePageTitle("Edit Skype User");

            #endregion

            // Two separate service calls: the user's detail becomes the view model and the general
            // profile goes to ViewBag.GeneralProfile.
            ViewData.Model = this.skypeUsersServiceClient.GetSkypeSkypeUsersDetail(skypeUserId);
            this.ViewBag.GeneralProfile = this.skypeUsersServiceClient.GetUserGeneralProfile(skypeUserId);

            return View();
        }


        /// <summary>
        /// update skype general profile
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateGeneralProfile(SkypeGeneralProfileModel model)
        {
            if (ModelState.IsValid)
            {
                // Same flow as AddSkypeUser: only IsSuccess decides the reply, and a refusal
                // becomes a ServerError carrying the service's description or code.
                StatusModel status = this.skypeUsersServiceClient.UpdateGeneralProfile(model);
                if (status.IsSuccess)
                {
                    return Json(new { Success = true });
                }

                ModelState.AddModelError("", status.ErrorDesc ?? status.ErrorCode);
                return Json(new
                {
                    Success = false,
                    ErrorType = ValidationErrorType.ServerError,
                    ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.ServerError)
                });
            }

            JsonResult jsonResult = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });

            return jsonResult;
        }

        /// <summary>
        /// update skype advanced settings
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateAdvancedSettings(SkypeAdvancedSettingsModel model)
        {
            if (ModelState.IsValid)
            {
                SkypeUserResponse skypeUserResponse = this.skypeUsersServiceClient.UpdateUserAdvancedProperties(model);

                // Only ResultType.Success counts as success; any other result type is answered as
                // a server error.
                if (skypeUserResponse.ResultType == ResultType.Success)
                {
                    JsonResult jsonResult = Json(new { Success = true });
                    return jsonResult;
                }


                // The general message is added first, so it leads the list that
                // GetModelErrorMessages returns.
                ModelState.AddModelError("", skypeUserResponse.Message);

                // Per-field errors from the back end, when there are any, are merged into
                // ModelState so the reply lists them together with the general message.
                if (skypeUserResponse != null && skypeUserResponse.ModelErrors != null
                    && skypeUserResponse.ModelErrors.Count > 0)
                    this.ProcessCustomErrorMessages(skypeUserResponse.ModelErrors);

                JsonResult jsonResultWithErrorMessage = Json(new
                {
                    Success = false,
                    ErrorType = ValidationErrorType.ServerError,
                    ErrorMessages = this.GetModelErrorMessages(ModelState,
                                        ValidationErrorType.ServerError)
                });
                return jsonResultWithErrorMessage;
            }

            JsonResult jsonResult1 = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });

            return jsonResult1;
        }

        /// <summary>
        /// update skype user telephony settings
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsModel model)
        {
            JsonResult jsonResult = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });

            return jsonResult;
        }

        /// <summary>
        /// update skype users policy settings
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateSkypeUserPolicySettings(SkypeAdvancedSettingsModel model)
        {
            if (ModelState.IsValid)
            {
                // At least one row of SkypeUserPolicies must set one of its six policies to "1" or
                // "2". A single row whose six values are all "0" or null gives null, and the
                // service is never called; a row with CsVoicePolicy "2" passes.
                var skypePoliciesList =
                    model.SkypeUserPolicies.Where(
                        i =>
                            i.CsClientPolicy == "1" || i.CsMobilityPolicy == "1" || i.CsExternalAccessPolicy == "1" ||
                            i.CsConferencingPolicy == "1" || i.CsVoicePolicy == "1" || i.CsVideoPolicy == "1" ||
                            i.CsClientPolicy == "2" || i.CsMobilityPolicy == "2" || i.CsExternalAccessPolicy == "2" ||
                            i.CsConferencingPolicy == "2" || i.CsVoicePolicy == "2" || i.CsVideoPolicy == "2").FirstOrDefault();
                if (skypePoliciesList == null)
                {
                    // Reported as a ServerError with an empty key, like the back end's own
                    // refusals, although no call has been made yet.
                    ModelState.AddModelError("", "At least one is required.");
                    JsonResult jsonResult = Json(new
                    {
                        Success = false,
                        ErrorType = ValidationErrorType.ServerError,
                        ErrorMessages = this.GetModelErrorMessages(ModelState,
                                            ValidationErrorType.ServerError)
                    });
                    return jsonResult;
                }

                // Reached only after the policy check, so every model sent here has at least one
                // policy set to "1" or "2".
                SkypeUserResponse skypeUserResponse = skypeUsersServiceClient.UpdateSkypeUserPolicySettings(model);

                if (skypeUserResponse.ResultType == ResultType.Success)
                {
                    JsonResult jsonResult = Json(new { Success = true });
                    return jsonResult;
                }


                // Unlike UpdateAdvancedSettings, only the response's Message is reported here;
                // ModelErrors from the back end are not merged.
                ModelState.AddModelError("", skypeUserResponse.Message);
                JsonResult jsonResultWithErrorMessage = Json(new
                {
                    Success = false,
                    ErrorType = ValidationErrorType.ServerError,
                    ErrorMessages = this.GetModelErrorMessages(ModelState,
                                        ValidationErrorType.ServerError)
                });
                return jsonResultWithErrorMessage;
            }
            JsonResult jsonResult1 = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });

            return jsonResult1;
        }

        /// <summary>
        /// Change skype users password
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult ChangePassword(int skypeUserId, string newPassword)
        {
            JsonResult jsonResult = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            }, JsonRequestBehavior.AllowGet);

            return jsonResult;
        }

        /// <summary>
        /// update call forwarding settings
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateForwardCallingSettings(SkypeUserForwardingSettingsModel model)
        {
            JsonResult jsonResult = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.InvalidData,
                ErrorMessages = this.GetModelErrorMessages(ModelState, ValidationErrorType.InvalidData)
            });

            return jsonResult;
        }

        /// <summary>
        /// delete skype user
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public ActionResult DeleteSkypeUser(int userId)
        {
            // The reply's Message is chosen from the status. On success it is ErrorDesc ??
            // ErrorCode and may be null. A refusal whose ErrorCode is "Forbidden"
            // (HttpStatusCode.Forbidden.ToString()) gets the fixed permission text. Any other
            // refusal passes the back end's text through: ErrorCode "BadRequest" with ErrorDesc
            // "x" gives Message "x".
            StatusModel status = this.skypeUsersServiceClient.DeleteSkypeUsers(userId);
            // the back end's refusal, but for the rights it refuses
            if (status.IsSuccess || status.ErrorCode != System.Net.HttpStatusCode.Forbidden.ToString())
            {
                // AllowGet lets the JSON go back to a GET request, which MVC otherwise refuses to
                // answer with JSON.
                return Json(new { Success = status.IsSuccess, Message = status.ErrorDesc ?? status.ErrorCode }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { Success = false, Message = "You don't have permission to perform this action." }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult EnDisableSkypeUser(int skypeUserId, bool isDisabled)
        {
            // Same shape as DeleteSkypeUser, but the code singled out is "NotFound"
            // (HttpStatusCode.NotFound.ToString()), which gets the fixed "Not Found." text.
            StatusModel status = this.skypeUsersServiceClient.EnableDisableUser(new SkypeUserStatusModel { UserId = skypeUserId, IsDisabled = isDisabled });
            // the back end's refusal, but for a user it doesn't know
            if (status.IsSuccess || status.ErrorCode != System.Net.HttpStatusCode.NotFound.ToString())
            {
                return Json(new { Success = status.IsSuccess, Message = status.ErrorDesc ?? status.ErrorCode }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { Success = false, Message = "Not Found." }, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetTelephonyOptions()
        {
            return Json(new { Response = "telephonyTypes" }, JsonRequestBehavior.AllowGet);

        }

        public JsonResult GetUserLineURIs(int userId)
        {
            // The Data of the result is cast item by item to dynamic and sent as an array; success
            // is set to true whatever the call returned.
            var httpClientResult = UsersClient.GetUserLineUris(userId);
            var result = httpClientResult.Data;
            return Json(new { success = true, lineUris = result.Cast<dynamic>().ToList().ToArray() }, JsonRequestBehavior.AllowGet);
        }

        //get user line URIs together with the available phone numbers
        public JsonResult GetUserLinesURIs(int userId, int lineURIId, string LineURI)
        {
            // The list is built in three parts and in this order: the current line URI (selected),
            // the user's other line URIs, then every reseller phone number.
            List<LineUriModel> lineURIS = new List<LineUriModel>();
            // An empty or null LineURI adds no selected entry, so nothing in the reply is marked
            // IsSelected.
            if (!string.IsNullOrEmpty(LineURI))
            {
                lineURIS.Add(new LineUriModel()
                {
                    LineURI = LineURI,
                    IsSelected = true
                });
            }
            var userResult = UsersClient.GetUserLineUris(userId);
            var oppLines = userResult.Data;
            // The user's other URIs are added only when both lineURIId and userId are positive;
            // the URI with id lineURIId is left out because it is the one already added as
            // selected.
            if (lineURIId > 0)
            {
                if (userId > 0)
                {
                    var lineUris = oppLines.Where(i => i.LineURIId != lineURIId).ToList();
                    foreach (dynamic skypeUserLineUri in lineUris)
                    {
                        LineUriModel lineURI = new LineUriModel()
                        {
                            LineURI = skypeUserLineUri.LineURI,
                            IsSelected = false
                        };
                        lineURIS.Add(lineURI);
                    }
                }
            }
            var phoneNumbersResult = VoiceClient.GetPhoneNumbersForResellers();
            var totalphoneNumbers = phoneNumbersResult.Data;

            // Each reseller number is marked IsAssociated when it equals one of the user's line
            // URIs. With user lines {4: "+100", 5: "+200"}, LineURI "+100", lineURIId 4 and
            // numbers ["+200", "+300"], the list is +100 selected, +200, +200 associated, +300 not
            // associated. With no user lines, IsAssociated keeps its default false.
            foreach (dynamic phonenumberItem in totalphoneNumbers)
            {
                LineUriModel lineUriModel = new LineUriModel();
                foreach (dynamic lineURIItem in oppLines)
                {
                    if (lineURIItem.LineURI == phonenumberItem)
                    {
                        lineUriModel.IsAssociated = true;
                        // Stopping at the first match keeps the true value; without the break, a
                        // later non-matching line would set it back to false.
                        break;
                    }
                    else
                    {
                        lineUriModel.IsAssociated = false;
                    }
                }
                lineUriModel.LineURI = phonenumberItem;
                lineUriModel.IsSelected = false;
                lineURIS.Add(lineUriModel);
            }
            dynamic jsonResult = Json(new
            {
                SkypeLineUris = lineURIS
            }, JsonRequestBehavior.AllowGet);
            // The reply holds every reseller phone number, and a long list could pass the JSON
            // serializer's default length limit, which fails the request.
            jsonResult.MaxJsonLength = int.MaxValue;
            return jsonResult;
        }
        #region bulk user

        /// <summary>
        /// add bulk skype user
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddBulkSkypeUsers(int organizationId)
        {
            #region Page title

            ConfigurePageTitle("Add Bulk Skype Users", true);

            #endregion

            return View();
        }

        #endregion

        #region CSV Bulk user 
        /// <summary>
        /// browse the csv file
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult BrowseCSVFile(int organizationId)
        {
            return View();
        }

        /// <summary>
        /// Check the feasibility of importing all the users into system
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public ActionResult CheckFeasibility(IEnumerable<HttpPostedFileBase> files, int organizationId)
        {
            // The folder where uploads of this document kind are kept; the saved file is read back
            // from it below.
            var documentsPath = this.CreateAndGetDocumentFolder(Document.SkypeUsersModel);
            IList<SkypeBulkUserModel> skypeBulkUsers;
            if (Request.Files.Count > 0)
            {
                // A non-null result means the upload failed VerifyDocumentFile's checks, and that
                // JSON goes to the page unchanged.
                JsonResult errorResult = VerifyDocumentFile();

                if (errorResult != null)
                {
                    return errorResult;
                }

                foreach (string file in Request.Files)
                {
                    if (file != null)
                    {
                        var fileInfoResult = new FileUploadInfo();

                        // Every path through this inner loop returns, so only the first upload
                        // with content is saved and checked; null or empty entries are skipped.
                        foreach (var file1 in Request.Files)
                        {
                            var fileContent = Request.Files[file1 + ""];

                            if (fileContent == null || fileContent.ContentLength <= 0) continue;

                            #region Save Document

                            var savedDocumentResult = FileManager.SaveBulkFile(fileContent);

                            if (savedDocumentResult.ResultType == ResultType.Success)
                            {
                                // The path is joined by plain concatenation, so documentsPath must
                                // end with a directory separator for the saved file to be found.
                                var path = documentsPath + savedDocumentResult.FileName;
                                skypeBulkUsers = ReadCsvFile(path);
                                //Check Feasibilty
                                SkypeBulkUserListResponse skypeBulkUserListResponse =
                                    skypeUsersServiceClient.CheckFeasibiltyOfSkypeBulkUsers(skypeBulkUsers.ToList(),organizationId);
                                if (skypeBulkUserListResponse != null && skypeBulkUserListResponse.SkypeBulkUsersList != null
                                    && skypeBulkUserListResponse.SkypeBulkUsersList.Count > 0)
                                {
                                    // One refused row is enough to fail the whole file; a null or
                                    // empty list from the back end falls through to the success
                                    // reply.
                                    if (skypeBulkUserListResponse.SkypeBulkUsersList.Any(i => i.IsErrorExists))
                                    {
                                        JsonResult jsonResultWithErrorMessage = Json(new
                                        {
                                            success = false,
                                            ErrorType = ValidationErrorType.ServerError,
                                            ErrorCaption = Resources.Views.SkypeUser.AddBulkSkypeUser.Label_ImportingFailed,
                                            ErrorMessages =
                                                CreateErrorHtml(skypeBulkUserListResponse.SkypeBulkUsersList,
                                                    savedDocumentResult.FileName)
                                        }, JsonRequestBehavior.AllowGet);
                                        return jsonResultWithErrorMessage;
                                    }
                                }

                                // Success tells the page, through action and filename, to go on to
                                // the feasibility step for the saved file.
                                var result = new JsonResult()
                                {
                                    Data = new
                                    {
                                        action = "redirecttocheckbulkfeasiblity",
                                        filename = savedDocumentResult.FileName,
                                        success = true,
                                        ErrorCaption = Resources.Views.SkypeUser.AddBulkSkypeUser.Label_ImportingSuccess

                                    }
                                };
                                return result;
                            }
                            // Reached when FileManager could not save the upload; the CSV is never
                            // read.
                            ModelState.AddModelError("", "Unable to process request");
                            return Json(new
                            {
                                ErrorType = ValidationErrorType.ServerError,
                                ErrorMessages = GetModelErrorMessages(ModelState, ValidationErrorType.ServerError)
                            });

                            #endregion Save Document
                        }
                        // Reached only when every upload entry is missing or empty; the reply is
                        // an empty FileUploadInfo.
                        return Json(fileInfoResult, JsonRequestBehavior.AllowGet);
                    }
                }
            }
            // With no files in the request the action returns null, which MVC answers with an
            // empty result.
            return null;
        }

        /// <summary>
        /// Check the feasibitiy of bulk users to import into the system
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult CheckBulkFeasibilty(string fileName, int organizationId)
        {
            ConfigurePageTitle(Resources.Views.SkypeUser.AddBulkSkypeUser.Title_Text, true);

            return View();
        }

        /// <summary>
        /// save bulk user
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveBulkUser(SkypeBulkUsersListModel model)
        {
            // No ModelState check here: the list goes straight to the service, and the reply
            // depends only on response.Type.
            ResponseMessage response = this.skypeUsersServiceClient.SaveBulkUsers(model);
            // The failure reply is built first and replaced only on success; note that it uses
            // Success while the success reply uses lower-case success.
            JsonResult jsonResultWithErrorMessage = Json(new
            {
                Success = false,
                ErrorType = ValidationErrorType.ServerError,
                ErrorMessages = response.Message
            });
            if (response.Type == ResultType.Success)
            {
                jsonResultWithErrorMessage = Json(new { success = true });
            }
            return jsonResultWithErrorMessage;
        }


        #endregion

        /// <summary>
        /// skype user general profile
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        public ActionResult SkypeUserGeneralProfile(int skypeUserId)
        {
            return null;
        }

        /// <summary>
        /// edit skype user advanced settings
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        public ActionResult EditUserAdvancedSettings(int skypeUserId)
        {
            return null;
        }

        /// <summary>
        /// edit skype user telephony settings
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        public ActionResult EditUserTelephonySettings(int skypeUserId)
        {
            return null;
        }

        /// <summary>
        /// skype user call forwarding settings
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        public ActionResult CallForwardingSettings(int skypeUserId)
        {
            return null;
        }

        /// <summary>
        /// change skype user password
        /// </summary>
        /// <param name="skypeUserId"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult ChangeSkypeUserPassword(int skypeUserId)
        {
            return null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// True for any non-null, non-empty string, so a value of only spaces still counts as
        /// having a value.
        /// </summary>
        private bool IsHavingValue(string c)
        {
            return (null != c) && (0 < c.Length);
        }

        /// <summary>
        /// The users of a bulk CSV file: its first line names the columns (SkypeBulkUserModel's members, in any case),
        /// each other line not empty is a user.
        /// </summary>
        private IList<SkypeBulkUserModel> ReadCsvFile(string path)
        {
            // Empty lines are dropped before the header is taken, so a blank first line does not
            // become the header; lines of spaces are kept.
            var lines = System.IO.File.ReadAllLines(path).Where(IsHavingValue).ToList();
            var users = new List<SkypeBulkUserModel>();
            if (lines.Count == 0)
            {
                return users;
            }
            // Each header name is trimmed of spaces and double quotes and matched, ignoring case,
            // to a public instance property; an unknown name yields null and that column is
            // skipped in every row.
            var columns = lines[0].Split(',').Select(c => typeof(SkypeBulkUserModel).GetProperty(c.Trim().Trim('"'),
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase)).ToList();
            foreach (var line in lines.Skip(1))
            {
                var user = new SkypeBulkUserModel();
                // Fields are split on every comma, with no quote handling, so a quoted value that
                // holds a comma becomes two fields and shifts the columns after it.
                var values = line.Split(',');
                // Only as many fields as both the header and the row have are read; extra fields
                // are ignored and missing ones keep their defaults.
                for (var i = 0; i < columns.Count && i < values.Length; i++)
                {
                    var value = values[i].Trim().Trim('"');
                    if (columns[i] == null || !columns[i].CanWrite || !IsHavingValue(value))
                    {
                        continue;
                    }
                    // Values are converted with the invariant culture. With header
                    // "userName","IsErrorExists" and row user1,true, UserName becomes "user1" and
                    // IsErrorExists becomes true; a value that cannot be converted throws and ends
                    // the whole read.
                    columns[i].SetValue(user, Convert.ChangeType(value, columns[i].PropertyType, System.Globalization.CultureInfo.InvariantCulture));
                }
                // Every non-empty data line yields a user, even one where no column matched.
                users.Add(user);
            }
            return users;
        }

        /// <summary>
        /// The users of the file the back end refused, each with its reason, as the import page lists them.
        /// </summary>
        private string CreateErrorHtml(IList<SkypeBulkUserModel> skypeBulkUsers, string fileName)
        {
            // Only refused rows are listed, each as "<li>UserName: Feasibility</li>".
            // HTML-encoding means markup in the CSV or the back end's reasons shows as text on the
            // page.
            var rows = skypeBulkUsers.Where(u => u.IsErrorExists)
                .Select(u => "<li>" + HttpUtility.HtmlEncode(u.UserName) + ": " + HttpUtility.HtmlEncode(u.Feasibility) + "</li>");
            // With one refused row the result is "<p>f.csv</p><ul><li>user1: exists</li></ul>";
            // with none it is the file name and an empty list.
            return "<p>" + HttpUtility.HtmlEncode(fileName) + "</p><ul>" + string.Join(string.Empty, rows) + "</ul>";
        }
        #endregion
    }
}
