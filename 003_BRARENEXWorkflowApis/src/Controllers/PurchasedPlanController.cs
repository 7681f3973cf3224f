using System.Net;
using System.Net.Http;
using System.Web.Http;
using Autofac.Integration.WebApi;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("purchased-plans")]
    [ValidateRights]
    public class PurchasedPlanController : BaseController
    {
        private readonly IUserTransaction _userTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IPurchasedPlanTransaction _purchasedPlanTransaction;
        private readonly IPlanTransaction _planTransaction;
        private readonly IBillingReportTransaction _billingReportTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IBillingConfigTransaction _billingConfigTransaction;
        /// <summary>
        /// Config For Purchased Plan controller
        /// </summary>
        /// <param name="soldPlanTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="emailHelperTransaction"></param>
        /// <param name="purchasedPlanTransaction"></param>
        /// <param name="planTransaction"></param>
        /// <param name="billingReportTransaction"></param>
        /// <param name="invoiceTransaction"></param>
        /// <param name="userTransaction"></param>
        /// <param name="billingConfigTransaction"></param>
        public PurchasedPlanController(ISoldPlanTransaction soldPlanTransaction, IUserPermissionsTransaction userPermTransaction, IEmailHelperTransaction emailHelperTransaction, IPurchasedPlanTransaction purchasedPlanTransaction, IPlanTransaction planTransaction, IBillingReportTransaction billingReportTransaction,IInvoiceTransaction invoiceTransaction, IUserTransaction userTransaction, IBillingConfigTransaction billingConfigTransaction)
        {
            _soldPlanTransaction = soldPlanTransaction;
            _userPermTransaction = userPermTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _purchasedPlanTransaction = purchasedPlanTransaction;
            _planTransaction = planTransaction;
            _billingReportTransaction = billingReportTransaction;
            _invoiceTransaction = invoiceTransaction;
            _userTransaction = userTransaction;
            _billingConfigTransaction = billingConfigTransaction;
        }

        /// <summary>
        /// Get detail of purchased plans
        /// </summary>
        /// <param name="soldPlanId"></param>
        /// <returns></returns>
        [Route("{soldPlanId:int:min(1)}", Name = "GetPurchasedPlanDetails")]
        [HttpGet]
        public HttpResponseMessage GetPurchasedPlanDetails(int soldPlanId)
        {
            var conditionalApiUserId = 0;
            var soldPlanDto = _soldPlanTransaction.GetSoldPlanDetailsById(soldPlanId);

            //Code to check the rights for the user to access purchase plan based on conditional user id or user id requested
            if (IsUserRequesting(soldPlanDto.OwnerD))
            {
                conditionalApiUserId = OwinContext.Identity.HCUserID;
            }
            else if (IsConditionalUserRequesting(soldPlanDto.OwnerD))
            {
                conditionalApiUserId = OwinContext.Identity.ConditionalUserId;
            }

            bool hasAccess = _userPermTransaction.GetUserPermissionAccess(conditionalApiUserId, soldPlanDto.OwnerD, ActionConstants.ViewPurchasedPlan);
            if (hasAccess)
            {
                var plan = _purchasedPlanTransaction.GetSoldPlanDetails(soldPlanDto);
                if (_userTransaction.GetUserById(soldPlanDto.OwnerD).Role.RoleName != ProviderConstants.Patient) {
                    plan = _purchasedPlanTransaction.GetProviderRoleUserSoldPlanDetails(soldPlanDto);
                    
                }
                var softwareFeatures = _billingReportTransaction.GetSoftwareFeatures(plan.Uk_SourceSoldPlan_ID.GetValueOrDefault());

                var onlyAvailableAddons = _billingReportTransaction.GetAvailableAddOns(plan.Uk_SourceSoldPlan_ID.GetValueOrDefault(),
                    plan.Uk_SourcePlan_ID.GetValueOrDefault(), soldPlanDto.OwnerD);
                
                var recordingHoursAddon = _billingReportTransaction.GetSoldPlanAvaiableRecordingHour(plan.Uk_SourceSoldPlan_ID.GetValueOrDefault());
                var sspSeatsAddon = _billingReportTransaction.GetSoldPlanAvaiableSSPSeat(plan.Uk_SourceSoldPlan_ID.GetValueOrDefault());

                //Updating Softwarefearture values
                if (softwareFeatures != null)
                {
                    foreach (var softwareFeature in softwareFeatures)
                    {
                        switch (softwareFeature.AddOnType_ID)
                        {
                            case 1:
                                {
                                    plan.RecordingDisabled = softwareFeature.Enable;
                                    plan.TotalRecordingHours = 0;
                                }
                                break;
                            case 3:
                                {
                                    plan.MessagingDisabled = softwareFeature.Enable;
                                }
                                break;
                            case 4:
                                {
                                    plan.SspEnabled = softwareFeature.Enable;
                                    plan.TotalSspSeats = (int)softwareFeature.DefaultValue;
                                    plan.PriceOfSSPSeat = plan.PriceOfSSPSeat ?? softwareFeature.PriceValue;
                                }
                                break;
                            case 5:
                                {
                                    plan.ssPEmailSMSEnabled = softwareFeature.Enable;
                                }
                                break;
                        }

                       
                    }
                }

                //Updating addon values
                if (onlyAvailableAddons != null)
                {
                    foreach (var addon in onlyAvailableAddons)
                    {
                        switch (addon.AddOnType_ID)
                        {
                           case 1:
                               {
                                   plan.TotalRecordingHours = (int)addon.MaxAllowed;
                                   plan.PriceOfRecordingMinutes = plan.PriceOfRecordingMinutes ?? addon.PriceValue;
                               }
                               break;
                            case 4:
                               {
                                   plan.TotalSspSeats = (int)addon.MaxAllowed;
                                   plan.PriceOfSSPSeat = plan.PriceOfSSPSeat ?? addon.PriceValue;
                               }
                               break;
                        }
                     
                    }
                }


                if (recordingHoursAddon != 0)
                {
                    plan.AdditionalRecordingMinutes = plan.TotalRecordingHours - plan.Uk_NumOf_RecordingMinutes.GetValueOrDefault();
                }

                if (sspSeatsAddon != 0)
                {
                    plan.AdditionalSSPSeats = plan.TotalSspSeats - plan.Numofssp.GetValueOrDefault();
                }
                var UserDetials = _userTransaction.GetUserById(plan.User_id);
                plan.StorageDisk = (plan.StorageDisk / 1024.000);
                plan.OwnerName = UserDetials.FirstName + " " + UserDetials.LastName;


                plan.TotalPriceWithoutDiscount = _billingReportTransaction.getPlanPrice(soldPlanDto.OwnerD, (int)plan.Uk_SourcePlan_ID
                    );


                plan.TotalPrice = _billingReportTransaction.getPlanPriceWithDiscountTax(soldPlanDto.OwnerD, (int)plan.Uk_SourcePlan_ID
                    , null, plan.DiscountAmount, plan.Discount_Percentage);

                if (plan != null)
                {
                    var EmailPreferences = plan.UserPreferences;

                    plan.UserPreferences = new UserPreferences
                    {
                        OPTIN_BILLING_PURCHASE = EmailPreferences.OPTIN_BILLING_PURCHASE,
                        OPTIN_BILLING_DUEINVOICE =
                            EmailPreferences.OPTIN_BILLING_DUEINVOICE,
                        OPTIN_BILLING_PASTDUEINVOICE =
                            EmailPreferences.OPTIN_BILLING_PASTDUEINVOICE
                    };
                    //Get Recent activities
                    var recentActivitesForBilling = _purchasedPlanTransaction.GetRecentActivitiesForBilling();
                    if (plan.MasterPlan.PlanName == recentActivitesForBilling.MasterPlan)
                    {
                        plan.LastActivity = recentActivitesForBilling.LastActivity;
                    }

                    var response = new HttpResponseMessage(HttpStatusCode.OK)
                    {
                        Content = new JsonContent(plan)
                    };
                    return response;
                }
                else
                {
                    var response = new HttpResponseMessage(HttpStatusCode.NotFound)
                    {
                        Content = new JsonContent(new
                        {
                            Message = "plan is not exist"
                        })
                    };
                    return response;
                }

            }
            else
            {
                var response = new HttpResponseMessage(HttpStatusCode.Forbidden)
                {
                    Content = new JsonContent(new
                    {
                        Message = "forbidden"
                    })
                };
                return response;
            }
        }

        /// <summary>
        /// Get All Plans (Role based)
        /// </summary>
        /// <param name="purchasedPlan"></param>
        /// <returns></returns>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllPurchasedPlans([FromUri] PurchasedPlanSearchDto purchasedPlan)
        {
            var purchasePlans = new PlanListDto();
            purchasePlans.PlanId = 1599;
            purchasePlans.PageSize = purchasedPlan.PageSize = 1000;
            return new BaseController().PagedResult(purchasePlans);
        }

        [HttpPost]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage PurchasePlan(PurchasePlanDto input)
        {
            var conditionalApiUserId = 0;

            //Code to check the rights for the user to access clinic sidebar based on conditional user id or user id requested
            if(IsUserRequesting(input.OwnerId))
            {
                conditionalApiUserId = OwinContext.Identity.HCUserID;
            }
            else if(IsConditionalUserRequesting(input.OwnerId))
            {
                conditionalApiUserId = OwinContext.Identity.ConditionalUserId;
            }

            bool hasAccess = _userPermTransaction.GetUserPermissionAccess(conditionalApiUserId, input.OwnerId, ActionConstants.ListOfClinics);
            if (hasAccess)
            {
                //Generate the plan purchased invoice 
                //If discount applied, re- calculate the total amount
                foreach (var usageItem in input.UsageItem)
                   {                    
                    //Logic to check the remaining storage quota and set it as max allowed if recordings hours not specified
                    if(usageItem.AddonId == Convert.ToInt32(SoftwareFeatures.RECORD))
                    {
                        if (usageItem.Qty == 0)
                        {
                            usageItem.Qty = Convert.ToInt32(Math.Floor(CalculateRemainingStorageQuota(input.SourcePlanId, input.UserId)));
                        }
                    }
                       input.CalculateSubTotalPrice(usageItem);
                   }
                   
                   if (input.DiscountCode != null)
                   {
                       if (input.IsProviderRequest)
                       {
                           var responseForApplyingDiscount = _userTransaction.ApplyingDiscountForProviders(input.Discounts,
                               input.SourcePlanId,input.OwnerId,input.RoleType, input.DiscountCode,
                               input.DiscountDurationType,input.TotalPriceWithDiscountAndTax, input.Tax.TotalTax,input.TotalPriceWithDiscount);

                           if (responseForApplyingDiscount.StatusCode == HttpStatusCode.OK)
                               return responseForApplyingDiscount;

                           var responseToBeSent = new HttpResponseMessage((HttpStatusCode) Enum.Parse(
                               typeof (HttpStatusCode),
                               responseForApplyingDiscount.StatusCode.ToString()))
                           {
                               Content = new JsonContent(new
                               {
                                   Messages = "Invalid discount code"
                               })
                           };
                           return responseToBeSent;
                       }
                       if (!input.IsProviderRequest)
                       {
                           var responseForDiscountingForUsers =new HttpResponseMessage();
                           //Call the user discount method
                           var result = _userTransaction.ApplyingDiscountForUsers_SS(input.Discounts,
                               input.SourcePlanId,input.DiscountCode,input.DiscountDurationType,input.OwnerId,input.TotalPriceWithDiscountAndTax, input.Tax.TotalTax,input.TotalPriceWithDiscount);

                           if (result == DiscountPromotionCodes.ValidDiscount)
                               responseForDiscountingForUsers.StatusCode = HttpStatusCode.OK;

                           if (result != DiscountPromotionCodes.ValidDiscount)
                               responseForDiscountingForUsers.StatusCode = HttpStatusCode.NotFound;

                           if (responseForDiscountingForUsers.StatusCode == HttpStatusCode.OK)
                               return responseForDiscountingForUsers;


                           var responseToBeSent = new HttpResponseMessage((HttpStatusCode) Enum.Parse(
                                               typeof(HttpStatusCode),
                                               responseForDiscountingForUsers.StatusCode.ToString()))

                           { Content = new JsonContent(new { Messages = "Invalid discount code" }) };


                           return responseToBeSent;
                       }

                   }                

                _userTransaction.Save();                
                bool updated = _soldPlanTransaction.Save(input, OwinContext.Identity.HCUserID);
               
                if (updated == true)
                {
                    //generate the invoice and email after the sold plan is successful
                    var soldPlan = _purchasedPlanTransaction.GetSoldPlan(input.SourcePlanId, input.OwnerId);
                    //Get the sold planid for the free plan 
                    if (input.PriceMonthly == 0)
                    {
                        var soldPlanAfterSSpUpdation =
                            _purchasedPlanTransaction.GetSoldPlanByUserIDAndPlanType(input.OwnerId, input.SourcePlanId);
                        if (soldPlanAfterSSpUpdation != null)
                            soldPlan = soldPlanAfterSSpUpdation;
                    }
                       
                    var invoice = _invoiceTransaction.GenerateInvoiceAfterPlanPurchaseOrUpgrade(soldPlan.Uk_SoldPlan_ID,
                        input.OwnerId);
                    var minOfValues =  0;
                    var minValue = 5.00M;
                    if (invoice.MasterPlan.PriceMonthly > invoice.TotalAmount)
                    {
                        minValue = Convert.ToDecimal(invoice.MasterPlan.PriceMonthly);
                    }
                      minOfValues = (int)Math.Min(minValue, (invoice.TotalAmount ?? 0));
                    if (minOfValues >= 0)
                    {
                        _invoiceTransaction.UpdateInvoicePaymentDetail(minOfValues, invoice.UK_Invoice_id);

                        if (input.RoleType == ProviderConstants.Patient && invoice.TotalAmount > 0)
                        {
                            invoice.PayConvergeResponse = null;
                            try
                            {
                            
                            PdfGeneratorHelper.IsClinicPlan = false;
                            PdfGeneratorHelper.GenerateByTemplate(
                                ConfigurationHelper.PLANINVOICEPAHT,
                                ConfigurationHelper.PLANINVOICEIMAGES,
                                ConfigurationHelper.PLANINVOICESUCCESSPAHT
                                + invoice.UniqueInvoiceId + ".pdf", invoice);

                                _emailHelperTransaction.sendEmailForSuccessfullyPlanPurchase(input.OwnerId,
                                    ResourceMessage.SuccessfulPlanPurchaseSubject,
                                    ResourceMessage.SuccessfulPlanPurchase, input, invoice);
                            }
                            catch (Exception ex)
                            {
                            }

                        }
                        var successResponse = new HttpResponseMessage(HttpStatusCode.Created)
                        {
                            Content = new JsonContent(new
                            {
                                Message = "Successfully Purchased",
                                PlanId = soldPlan.Uk_SoldPlan_ID
                            })
                        };
                        return successResponse;
                    }
                    var failedResponse = new HttpResponseMessage(HttpStatusCode.NotFound)
                    {
                        Content = new JsonContent(new
                        {
                            Message = "Plan cannot be processed contact System Administrator",                            
                        })
                    };

                    return failedResponse;
                }
                var response = new HttpResponseMessage(HttpStatusCode.NotFound)
                {
                    Content = new JsonContent(new
                    {
                        Message = "Selected plan is not there in our document"
                    })
                };
                return response;
            }
            else
            {
                var response = new HttpResponseMessage(HttpStatusCode.NotFound)
                {
                    Content = new JsonContent(new
                    {
                        Message = ""
                    })
                };
                return response;
            }
            
        }
        
    }
}
