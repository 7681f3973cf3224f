using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Common.HttpContextUtil;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.Paging;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Controllers
{
    [System.Web.Mvc.SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PaymentController : BaseController
    {
        #region Intialize Service Clients
        readonly UsersServiceClient _userService = new UsersServiceClient();
        readonly PaymentServiceClient _paymentService = new PaymentServiceClient();
        readonly BillingConfigServiceClient _billingConfigService = new BillingConfigServiceClient();
        readonly ReportServiceClient _reportService = new ReportServiceClient();
        #endregion

        #region Payment Process Controllers
        public ActionResult Index()
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        /// <summary>Making payment for you are logged in, as subscriber</summary>
        public ActionResult PaymentForm()
        {
            if (AuthenticatedUser.Id == 0)
                return RedirectToAction(Actions.Index, Pages.Login, new { target = HttpUtility.UrlEncode(Request.RawUrl) });
            
            var model = new PaymentModel();

            try
            {
                if (TempData != null && TempData["paymentModel"] != null)
                {
                    var payment = (PaymentModel)TempData["paymentModel"];
                    model.SessionTimeInMinutes =
                        SessionCalculatorHelper.RemainingTimeToExpireSessionInMinutes(payment.SessionId);
                    if (model.SessionTimeInMinutes != null)
                        Session["ExpireTimePayment"] = DateTime.UtcNow.ConvertTimeFromUtc(HttpContext.Timezone())
                            .AddMinutes(Convert.ToDouble(model.SessionTimeInMinutes));
                    return View(payment);
                }
            }
            catch
            {
                return RedirectToAction(Actions.Browse, Pages.Task);
            }
            model.PaymentType = Request.Params[PaymentTypeStatus.ParamName];
            model.UserCanJoinTask = true;
            model.ShowDueAmountCheckBox = true;

            //Billing profile Bindings
            ViewBag.UserBillingProfileId = new SelectList(new List<dynamic>(), "Value", "Text");

            model.SubscriberPaymentFeeId = 4;
            model.PostingDate = DateTime.UtcNow;
            
            model.SessionId = AuthenticationContext.Current.CurrentSession.SessionId;
            model.SessionTimeInMinutes =
                SessionCalculatorHelper.RemainingTimeToExpireSessionInMinutes(model.SessionId);
            if(model.SessionTimeInMinutes != null)
                Session["ExpireTimePayment"] = DateTime.UtcNow.ConvertTimeFromUtc(HttpContext.Timezone())
                    .AddMinutes(Convert.ToDouble(model.SessionTimeInMinutes));
            return View(model);
        }

        /// <summary>Making payment, not using login but using email and status</summary>
        public ActionResult DefaulterPaymentForm(string errorCode = "")
        {
            var model = new PaymentModel();
            try
            {
                if (TempData != null && TempData["defaulterPaymentModel"] != null)
                    return View((PaymentModel) TempData["defaulterPaymentModel"]);
                if (string.IsNullOrEmpty(errorCode))
                    return RedirectToAction(Actions.Browse, Pages.Task);

                //check if in session
                if (Session["DueDayErrorModel"] != null)
                {
                    //in session
                    var error = (DueDayErrorModel)Session["DueDayErrorModel"];

                    if (error.ErrorCode != errorCode)
                    {
                        //set new error
                        error = _paymentService.GetDueDayErrorModelByErrorCode(errorCode);
                    }
                }
                else
                {
                    //not in session
                    //set new error
                    var error = _paymentService.GetDueDayErrorModelByErrorCode(errorCode);
                    Session["DueDayErrorModel"] = error;
                }

                model.PaymentType = Request.Params[PaymentTypeStatus.ParamName];
                model.SubscriberPaymentFeeId = 4;
                model.PostingDate = DateTime.UtcNow;

                model.RequestStatusId = RequestStatuses.Rejected.GetRequestStatusesIdFromEnum();
                model.DefaulterPayment = true;
                return View(model);
            }
            catch
            {
                return RedirectToAction(Actions.Browse, Pages.Task);
            }
        }

        [HttpPost]
        public ActionResult MakePayment(PaymentModel model)
        {
            if (AuthenticationContext.Current.SessionIsExpired())
                return RedirectToAction(Actions.PaymentDetails, new { id = model.PaymentId });

            //validate PaymentAlreadyExist
            var billingSummaryLease = _paymentService.GetBillingSummariesByBillingProfileId(model.UserBillingProfileId);
            if (billingSummaryLease.IsNull())
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.GrabTaskSearchDetail,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = @"Outstanding Payment",
                    ErrorMesage = @"There is a problem in finding outstanding payment",
                });

            var errorMessage = _paymentService.ValidatePaymentAlreadyExist(model.PaymentId,
                                model.UserBillingProfileId, model.BillingSummaryId);
            if (errorMessage.HasValue())
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.TaskDetails,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = "Payment Error",
                    ErrorMesage = errorMessage,
                });

            //validate BillingProfileAlreadyExist 
            var billingProfileErrorMessage =
                _paymentService.BillingProfileAlreadyExist(model.UserBillingProfileId);
            if (billingProfileErrorMessage.HasValue())
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.TaskDetails,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = "Billing Profile Error",
                    ErrorMesage = billingProfileErrorMessage
                });

            var sessionInMinutes = SessionCalculatorHelper.RemainingTimeToExpireSessionInMinutes(model.SessionId);
            model.SessionTimeInMinutes = sessionInMinutes.HasValue() ? sessionInMinutes : "0";

            UpdateResultSetModel response;
            if (!string.IsNullOrEmpty(model.PaymentType) && (model.PaymentType == @"AddWepayPayment"))
            {
                response = _paymentService.SubscriberAddWepayPayment(model);
                return PartialView(Views.Payment.AddWePay, response);
            }

            if (!string.IsNullOrEmpty(model.PaymentType) && (model.PaymentType == @"AddWepayPaymentDefaulter"))
            {
                model.DefaulterPayment = true;
                response = _paymentService.SubscriberAddWepayPayment(model);
                return PartialView(Views.Payment.AddWePay, response);
            }

            TempData["PaymentResult"] = _paymentService.SubscriberMakePayment(model);
            TempData["PaymentModel"] = model;
            return new JsonResult { ContentType = Response.Status, Data = new { message = Pages.Payment + @"/" + Actions.PaymentResponse } };

        }

        [HttpPost]
        public ActionResult MakeDefaulterPayment(PaymentModel model)
        {
            //check if amount is due, this needs to be first
            if (model.IsAmountChecked == false)
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.TaskDetails,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = @"Payment Error",
                    ErrorMesage = @"Please select payment permission"
                });

            if (AuthenticationContext.Current.SessionIsExpired())
                return RedirectToAction(Actions.PaymentDetails, new {id = model.PaymentId});

            //validate PaymentAlreadyExist
            var billingSummaryLease = _paymentService.AllBillingSummaries(new BillingProfileModel() { Id = model.UserBillingProfileId });
            if (billingSummaryLease == null)
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.GrabTaskSearchDetail,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = @"Outstanding Payment",
                    ErrorMesage = @"Error while finding outstanding payment",
                });

            var errorMessage = _paymentService.ValidatePaymentAlreadyExist(model.PaymentId,
                model.UserBillingProfileId, model.BillingSummaryId);
            if (errorMessage.HasValue())
                return PartialView(Views.Shared.Js.Error, new ErrorMsgModel
                {
                    ControllerName = Pages.Task,
                    ActionName = Actions.TaskDetails,
                    AjaxCallMode = AjaxCallMode.WindowToggle,
                    ErrorTitle = @"Payment Error",
                    ErrorMesage = errorMessage,
                });
            
            model.DefaulterPayment = true;
            var sessionInMinutes = SessionCalculatorHelper.RemainingTimeToExpireSessionInMinutes(model.SessionId);
            model.SessionTimeInMinutes = sessionInMinutes.HasValue() ? sessionInMinutes : "0";

            UpdateResultSetModel response;
            if (!string.IsNullOrEmpty(model.PaymentType) && (model.PaymentType == @"AddWepayPayment"))
            {
                response = _paymentService.SubscriberAddWepayPayment(model);
                return PartialView(Views.Payment.AddWePay, response);
            }

            if (!string.IsNullOrEmpty(model.PaymentType) && (model.PaymentType == @"AddWepayPaymentDefaulter"))
            {
                response = _paymentService.SubscriberAddWepayPayment(model);
                return PartialView(Views.Payment.AddWePay, response);
            }

            TempData["PaymentResult"] = _paymentService.SubscriberMakePayment(model);
            TempData["PaymentModel"] = model;
            return new JsonResult { ContentType = Response.Status, Data = new { message = Pages.Payment + "/" + Actions.PaymentResponse } };
        }

        public PartialViewResult PaymentPartialView(PaymentModel paymentModel)
        {
            var jsonResult = PartialView(Views.Payment.MyPayPalPayment, paymentModel);
            if (jsonResult != null)
                jsonResult.ViewName = Views.Payment.MyPayPalPayment;
            return jsonResult;
        }

        /// <summary>used for returning response to paypal </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult PaymentResponse()
        {
            return View(TempData["PaymentResult"] as UpdateResultSetModel);
        }

        public JsonResult GetAllBillingProfiles()
        {
            var data = AuthenticatedUser.BillingProfiles.Where(m => true).Where(m => m.StatusId == 1).Select(s => new AyncComboboxDataOptionModel()
            {
                Value = s.Id,
                DataOptionModel = s,
                HtmlAttributes = new Dictionary<dynamic, dynamic>()
                    {
                        { @"ccNo", s.PaymentGatewayCreditCards.FirstOrDefault()?.CreditCardNumber },
                        { @"billingAddress", s.AddressLine1 + (s.AddressLine2.HasValue() ? " " + s.AddressLine2 : "") + @" " +s.PostalCode +@" " + s.City + @" " + s.State },
                        { @"billingProfileId", s.Id },
                        { @"title", s.Name },
                        { @"creditCardId", s.PaymentGatewayCreditCards.FirstOrDefault()?.Id ?? 0 }
                    }
            }).ToList();
            data.Insert(0, new AyncComboboxDataOptionModel()
            {
                Value = 0,
                Selected = true,
                DataOptionModel = new { Name = @"Add New" },
                HtmlAttributes = new Dictionary<dynamic, dynamic>()
                    {
                        { @"ccNo", "Specify Credit Card #" },
                        { @"billingAddress", "Enter First Month Address" },
                        { @"billingProfileId", 0 },
                        { @"title", @"Add New " }
                    }
            });
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetProfileCC(int selectedProfile)
        {
            var data = AuthenticatedUser.BillingProfiles.Where(m => true).Where(m => m.StatusId == 1).Select(s => new AyncComboboxDataOptionModel()
            {
                Value = s.PaymentGatewayCreditCards.FirstOrDefault()?.Id ?? 0,
                Selected = selectedProfile == s.PaymentGatewayCreditCards.FirstOrDefault()?.Id,
                DataOptionModel = new
                {
                    Name = s.PaymentGatewayCreditCards.FirstOrDefault()?.CreditCardNumber
                },
                HtmlAttributes = new Dictionary<dynamic, dynamic>()
                    {
                        { @"ccName", s.PaymentGatewayCreditCards.FirstOrDefault()?.NameOnCard },
                        { @"ccDate", s.PaymentGatewayCreditCards.FirstOrDefault()?.ExpDate?.ToString(PcmConstants.MonthAndYear) },
                        { @"CsvNo", s.PaymentGatewayCreditCards.FirstOrDefault()?.CSVNumber },
                        { @"CreditCardId", s.PaymentGatewayCreditCards.FirstOrDefault()?.Id },
                        { @"billingAddress", s.AddressLine1 + (s.AddressLine2.HasValue() ? " " + s.AddressLine2 : "") + " " +s.PostalCode +@" " + s.City + @" " + s.State },
                        { @"title", s.Name }
                    }
            }).ToList();
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region List Payments

        /// <summary>Subscriber payments made by him</summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult MyPayments(PaymentSearchModel paymentSearchModel)
        {
            if (paymentSearchModel == null)
                paymentSearchModel = new PaymentSearchModel();
            var isAuthenticated = AuthenticationContext.Current.Principal.IsAuthenticated;
            if (isAuthenticated == false)
                return RedirectToAction(Actions.Index, Pages.Login, new { target = HttpUtility.UrlEncode(Request.RawUrl) });
            var billingSummaryProfiles = _paymentService.GetAllBillingSummariesAndProfilesByUserId(AuthenticatedUser.Id);

            var billingSummaries = billingSummaryProfiles.Item1.Where(m => true)
                            .Where(m => m.Status == RentReportStatuses.Open.ToString()
                                        || m.Status == RentReportStatuses.Requested.ToString()
                                        || m.Status == RentReportStatuses.Required.ToString()
                                        || m.Status == RentReportStatuses.Recorded.ToString()
                                        || m.Status == RentReportStatuses.Reverted.ToString()
                                        || m.Status == RentReportStatuses.Reviewed.ToString()
                                        || m.Status == RentReportStatuses.PaymentRequested.ToString()
                                        || m.Status == RentReportStatuses.PaymentRequired.ToString()
                            );

            var billingFilterOption = billingSummaries
                            .Select(i => new MultiBCModel()
                            {
                                Value = i.Id,
                                Html = HttpUtility.HtmlEncode($@"{i.AccountNo}"),
                                DataOptionModel = i

                            });

            var billingFilterResult = billingSummaries
                .Select(i => new BillingFilterReportModel(i.Id, i.AccountNo, i.AccountCycle, i.Profile, i.Request,
                    i.Status, i.TaskStart, i.Start, i.End, i.Due)).Distinct().ToList();

            var jotForProfitFilterOption = billingFilterResult
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.Id,
                                Html = HttpUtility.HtmlEncode($@"{s.AccountNo}"),
                            }).Distinct();


            var jobForProfitTitleFilterOption = billingSummaries
                            .Where(s => s.AccountNo.HasValue())
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.ProfileId,
                                Html = HttpUtility.HtmlEncode($@"{s.AccountNo}"),
                            }).Distinct();

            var primaryEmployerTitleFilterOption = billingSummaries
                            .Where(s => s.PrimaryEmployerName.HasValue())
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.PrimaryEmployerId,
                                Html = HttpUtility.HtmlEncode($@"{s.PrimaryEmployerName}"),
                            }).Distinct();

            var visitTaskJobTitleFilterOption = billingSummaries
                           .Select(s => new MultiBCModel()
                           {
                               Value = s.TaskId,
                               Html = HttpUtility.HtmlEncode($@"{s.TaskName}"),
                           }).Distinct();

            var visitTaskTitleFilterOption = billingSummaries
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.TaskId,
                                Html = HttpUtility.HtmlEncode($@"{s.TaskName}"),
                            }).Distinct();



            var bc = BreadCrumbsFilterHelper.GetBreadCrumbsFilter(
                new BreadCrumbFilterOptionModel()
                {
                    Id = 1,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 2,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 3,
                    Selected = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 4,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jotForProfitFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 5,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jobForProfitTitleFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 6,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = primaryEmployerTitleFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 7,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = visitTaskJobTitleFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 8,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = visitTaskTitleFilterOption
                });

            paymentSearchModel.UseFilter = bc.Key;
            var paging = new PagingModel(1, 10);
            ViewBag.BreadCrumbsFilter = bc.Value;
            var model = _reportService.AllBillingFilterReports(paymentSearchModel, paging, bc.Key);

            DropdownValuesOptions(model);
            model.SearchModel = paymentSearchModel;
            ViewBag.PagingInfo = paging;
            model.ExpirationDateTimeFilter = model.ExpirationDateTimeFilter.DateTimeFilterOptionBinder(1, "Date");
            model.RequestDateFilter = model.RequestDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");
            model.PaymentDateFilter = model.PaymentDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");

            return View(model);
        }

        public PartialViewResult ListMyPayments(PaymentSearchModel paymentSearchModel)
        {
            var billingSummaryProfiles = _paymentService.GetAllBillingSummariesAndProfilesByUserId(AuthenticatedUser.Id);
            
            var billingSummaries = billingSummaryProfiles.Item1.Where(m => true)
            .Where(m => m.BalanceDueDate <= DateTime.UtcNow)
            .Where(m => m.Status == RentReportStatuses.Open.ToString()
                        || m.Status == RentReportStatuses.Requested.ToString()
                        || m.Status == RentReportStatuses.Required.ToString()
                        || m.Status == RentReportStatuses.Recorded.ToString()
                        || m.Status == RentReportStatuses.Reverted.ToString()
                        || m.Status == RentReportStatuses.Reviewed.ToString()
                        || m.Status == RentReportStatuses.PaymentRequested.ToString()
                        || m.Status == RentReportStatuses.PaymentRequired.ToString()
            );

            var billingFilterOption = billingSummaries
                            .Select(i => new MultiBCModel()
                            {
                                Value = i.Id,
                                Html = HttpUtility.HtmlEncode($@"{i.AccountNo}"),
                                DataOptionModel = i

                            });

            var billingFilterResult = billingSummaries
                .Select(i => new BillingFilterReportModel(i.Id, i.AccountNo, i.AccountCycle, i.Profile, i.Request,
                    i.Status, i.TaskStart, i.Start, i.End, i.Due)).Distinct().ToList();

            var jotForProfitFilterOption = billingFilterResult
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.Id,
                                Html = HttpUtility.HtmlEncode($@"{s.AccountNo}"),
                            }).Distinct();


            var jobForProfitTitleFilterOption = billingSummaries
                            .Where(s => s.TaskName.HasValue())
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.TaskId,
                                Html = HttpUtility.HtmlEncode($@"{s.TaskName}"),
                            }).Distinct();

            var bc = BreadCrumbsFilterHelper.GetBreadCrumbsFilter(
                new BreadCrumbFilterOptionModel()
                {
                    Id = 1,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYPAY,
                    Selected = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 2,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYPAY,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 3,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYPAY,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 4,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYPAY,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jotForProfitFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 5,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYPAY,
                    Selected = false,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jobForProfitTitleFilterOption
                }
            );

            paymentSearchModel.UseFilter = bc.Key;
            var paging = new PagingModel(paymentSearchModel.DollarAmountMin??1, paymentSearchModel.DollarAmountMax??10);
            var model = _reportService.AllBillingFilterReports(paymentSearchModel, paging, bc.Key);

            DropdownValuesOptions(model);
            model.SearchModel = paymentSearchModel;
            ViewBag.PagingInfo = paging;

            model.RequestDateFilter = model.RequestDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");
            model.ExpirationDateTimeFilter = model.ExpirationDateTimeFilter.DateTimeFilterOptionBinder(0, "Date", @"From", @"To");
            model.PaymentDateFilter = model.PaymentDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");

            return PartialView(Pages.Shared + "/" + Views.Shared.ListEntiresByType, model);
        }
        #endregion

        #region Payment List of Payments Received

        /// <summary>Transactions showing which landlord has paid you</summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult MyReceivedPayments(PaymentSearchModel paymentSearchModel)
        {
            if (paymentSearchModel == null)
                paymentSearchModel = new PaymentSearchModel();

            var isAuthenticated = AuthenticationContext.Current.Principal.IsAuthenticated;
            if (isAuthenticated == false)
                return RedirectToAction(Actions.Index, Pages.Login, new { target = HttpUtility.UrlEncode(Request.RawUrl) });
            var billingSummaryProfiles = _paymentService.GetAllBillingSummariesAndProfilesByUserId(AuthenticatedUser.Id);

            var billingSummaries = billingSummaryProfiles.Item1.Where(m => m.RequestStatusId.GetRequestStatusesEnumFromId() == RequestStatuses.Approved);

            var billingFilterOption = billingSummaries
                            .Select(i => new MultiBCModel()
                            {
                                Value = i.Id,
                                Html = HttpUtility.HtmlEncode($@"{i.AccountNo}"),
                                DataOptionModel = i

                            });

            var billingFilterResult = billingSummaries
                .Select(i => new BillingFilterReportModel(i.Id, i.AccountNo, i.AccountCycle, i.Profile, i.Request,
                    i.Status, i.TaskStart, i.Start, i.End, i.Due)).Distinct().ToList();

            var jotForProfitFilterOption = billingFilterResult
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.Id,
                                Html = HttpUtility.HtmlEncode($@"{s.AccountNo}"),
                            }).Distinct();


            var jobForProfitTitleFilterOption = billingSummaries
                            .Where(s => s.TaskName.HasValue())
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.TaskId,
                                Html = HttpUtility.HtmlEncode($@"{s.TaskName}"),
                            }).Distinct();

            var bc = BreadCrumbsFilterHelper.GetBreadCrumbsFilter(
                new BreadCrumbFilterOptionModel()
                {
                    Id = 1,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 2,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 3,
                    Selected = true,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 4,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jotForProfitFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 5,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jobForProfitTitleFilterOption
                }
            );

            var paging = new PagingModel(1, 10);
            paymentSearchModel.UseFilter = bc.Key;
            ViewBag.BreadCrumbsFilter = bc.Value;
            var model = _reportService.AllBillingFilterReports(paymentSearchModel, paging, bc.Key);

            DropdownValuesOptions(model);
            model.SearchModel = paymentSearchModel;
            ViewBag.PagingInfo = paging;
            model.ExpirationDateTimeFilter = model.ExpirationDateTimeFilter.DateTimeFilterOptionBinder(1, "Date");
            model.RequestDateFilter = model.RequestDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");
            model.PaymentDateFilter = model.PaymentDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");

            return View(model);
        }
        public PartialViewResult ListMyReceivedPayments(PaymentSearchModel paymentSearchModel)
        {
            var billingSummaryProfiles = _paymentService.GetAllBillingSummariesAndProfilesByUserId(AuthenticatedUser.Id);

            var billingSummaries = billingSummaryProfiles.Item1.Where(m => true)
                .Where(m => m.BalanceDueDate <= DateTime.UtcNow)
            .Where(m => m.Status == RentReportStatuses.Open.ToString()
                        || m.Status == RentReportStatuses.Requested.ToString()
                        || m.Status == RentReportStatuses.Required.ToString()
                        || m.Status == RentReportStatuses.Recorded.ToString()
                        || m.Status == RentReportStatuses.Reverted.ToString()
                        || m.Status == RentReportStatuses.Reviewed.ToString()
                        || m.Status == RentReportStatuses.PaymentRequested.ToString()
                        || m.Status == RentReportStatuses.PaymentRequired.ToString()
            );

            var billingFilterOption = billingSummaries
                            .Select(i => new MultiBCModel()
                            {
                                Value = i.Id,
                                Html = HttpUtility.HtmlEncode($@"{i.AccountNo}"),
                                DataOptionModel = i

                            });

            var billingFilterResult = billingSummaries
                .Select(i => new BillingFilterReportModel(i.Id, i.AccountNo, i.AccountCycle, i.Profile, i.Request,
                    i.Status, i.TaskStart, i.Start, i.End, i.Due)).Distinct().ToList();

            var jotForProfitFilterOption = billingFilterResult
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.Id,
                                Html = HttpUtility.HtmlEncode($@"{s.AccountNo}"),
                            }).Distinct();


            var jobForProfitTitleFilterOption = billingSummaries
                            .Where(s => s.TaskName.HasValue())
                            .Select(s => new MultiBCModel()
                            {
                                Value = s.TaskId,
                                Html = HttpUtility.HtmlEncode($@"{s.TaskName}"),
                            }).Distinct();

            var bc = BreadCrumbsFilterHelper.GetBreadCrumbsFilter(
                new BreadCrumbFilterOptionModel()
                {
                    Id = 1,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYREVPAY,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 2,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYREVPAY,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 3,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYREVPAY,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = billingFilterOption.ToArray()
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 4,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYREVPAY,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jotForProfitFilterOption
                },
                new BreadCrumbFilterOptionModel()
                {
                    Id = 5,
                    CtrAc = Constants.C_TASK_PAYMENT + Constants.BSTR_MYREVPAY,
                    Selected = false,
                    EnableTextColors = true,
                    StaticData = new { dataType = @"multi" },
                    DataOptions = jobForProfitTitleFilterOption
                }
            );

            var paging = new PagingModel(1, 10);
            paymentSearchModel.UseFilter = bc.Key;
            var model = _reportService.AllBillingFilterReports(paymentSearchModel, paging, bc.Key);

            DropdownValuesOptions(model);
            model.SearchModel = paymentSearchModel;
            ViewBag.PagingInfo = paging;
            model.RequestDateFilter = model.RequestDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");
            model.ExpirationDateTimeFilter = model.ExpirationDateTimeFilter.DateTimeFilterOptionBinder(0, "Date", @"From", @"To");
            model.PaymentDateFilter = model.PaymentDateFilter.DateFilterOptionBinder(0, "Date", @"From", @"To");
            return PartialView(Pages.Shared + "/" + Views.Shared.ListEntiresByType, model);
        }
        #endregion

        #region Register Payment

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult RegisterPayment(int userId)
        {
            var model = new RegisterPaymentModel();

            model.UserId = userId;

            model.PaymentAmount = _paymentService.TotalPaymentByUserId(PaymentTypes.InternalPayment,
                PaymentStatuses.Registered, model.UserId) -
                                  _paymentService.TotalReceivedPaymentByUserId(PaymentTypes.InternalPayment,
                                      PaymentStatuses.Received, model.UserId);

            model.QuickCashAmounts.Add(1, 100);
            model.QuickCashAmounts.Add(2, 200);
            model.QuickCashAmounts.Add(3, 300);
            model.QuickCashAmounts.Add(4, 400);
            model.QuickCashAmounts.Add(5, 500);

            var billingSummaryLease = _paymentService.AllBillingSummaries(new BillingProfileModel() { Id = model.UserId });
            model.TransactionStatus = _paymentService.TotalBillingSummaryUsageByUserId(model.UserId);
            if (billingSummaryLease != null)
                model.BillingSummaryId = billingSummaryLease.FirstOrDefault()?.Id ?? 0;

            model.TransactionBreakdown = _paymentService.PaymentByUserIdAndGlobalAccountNumberAndPaymentType(model.UserId, null, PaymentTypes.InternalPayment, PaymentStatuses.Registered);
            model.TransactionBreakdownForWePay = _paymentService.PaymentByUserIdAndGlobalAccountNumberAndPaymentType(model.UserId, null, null, PaymentStatuses.WepayPending);
            return View(model);
        }

        [HttpPost]
        public ActionResult RegisterPayment(RegisterPaymentModel model)
        {
            UpdateResultSetModel response;
            if (model.PaymentAmount == 0)
            {
                response = _paymentService.RegisterPaymentByUserId(model.UserId, model.PaymentAmount, AuthenticatedUser.Id);
            }
            else
            {
                response = _paymentService.RegisterPaymentByUserId(model.UserId, model.PaymentAmount + model.Surplus,
                AuthenticatedUser.Id, model.BillingSummaryId, model.RemainingAmount, model.Amount, model.Verified);
            }

            model.TransactionBreakdown = _paymentService.PaymentByUserIdAndGlobalAccountNumberAndPaymentType(model.UserId, null, PaymentTypes.InternalPayment, PaymentStatuses.Registered);

            if (response?.Information == null || response.Information.Namespace != Result.GetAppNamespace<PaymentService>(Status.Success))
            {
                return PartialView(Pages.Shared + "/" + Views.Shared.Message,
                    new
                    {
                        msg = response?.Message,
                        isError = true,
                        title = @"Transaction Status",
                        controllerName = Pages.Payment,
                        actionName = Actions.RegisterPayment
                    });
            }

            return PartialView(Pages.Shared + "/" + Views.Shared.Message,
                    new
                    {
                        msg = response?.Message,
                        isError = false,
                        title = @"Transaction Status",
                        controllerName = Pages.Payment,
                        actionName = Actions.RegisterPayment
                    });
        }

        #endregion

        #region Payment Details

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetPaymentDetails(PaymentSearchModel paymentSearch)
        {
            var model = _paymentService.ViewPaymentById(paymentSearch.PaymentId);
            model.CanMakePayment = model.CanMakePayment && string.IsNullOrEmpty(model.PaymentNumber);
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult MyPaymentDetails(PaymentSearchModel paymentSearch)
        {
            var model = _paymentService.ViewPaymentById(paymentSearch.PaymentId);
            model.CanMakePayment = model.CanMakePayment && string.IsNullOrEmpty(model.PaymentNumber);
            return View(model);
        }

        #endregion
    }
}
