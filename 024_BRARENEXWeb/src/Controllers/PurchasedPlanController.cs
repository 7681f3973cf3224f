#region Using Namespaces
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Model;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.ServiceClients.MediaQueue;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Media;
using BRARENEX.Web.Models.User;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Dashboard;
using BRARENEX.Web.Models.Client;
using BRARENEX.Web.Common.ServiceClients.Authentication;
using BRARENEX.Web.Common.ServiceClients.User;
using BRARENEX.Common;
using BRARENEX.Common.FileTransfer;
using BRARENEX.Common.FileTransfer.Amazon;
using Newtonsoft.Json;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Models.Common;
using BRARENEX.Common.Helpers;
using BRARENEX.InventoryManagement.Web.Common.ServiceClients;
using BRARENEX.Web.Common.ServiceClients.VehicleManagement;
using BRARENEX.Web.Models;
using BRARENEX.Common.DataTable;
#endregion

namespace BRARENEX.Web.Controllers
{   
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PurchasedPlanController : BaseController
    {
        #region Private Variables
        private readonly PurchasedPlanServiceClient _purchasedPlanServiceClient;
        private readonly PlanServiceClient _planServiceClient;
        private readonly UsersServiceClient _userServiceClient;
        private readonly ReportServiceClient _reportServiceClient;
        #endregion

        #region Constructors

        public PurchasedPlanController()
        {
            _purchasedPlanServiceClient = new PurchasedPlanServiceClient();
            _planServiceClient = new PlanServiceClient();
            _userServiceClient = new UsersServiceClient();
            _reportServiceClient = new ReportServiceClient();
           
        }

        #endregion

        #region Methods
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        public PartialViewResult ListPurchasedPlans(PurchasedPlanModel plan)
        {
            PurchasedPlanSearchResultModel purchasedPlanSearchResultModel = new PurchasedPlanSearchResultModel();
            var purchasedPlanSearchModel = new PurchasedPlanSearchModel
            {
                Status = plan.Status,
                Page = plan.Page,
                PageSize = plan.PageSize,
                OrderBy = plan.OrderBy,
                SortingOrder = plan.SortingOrder,
            };

            var purchasedPlansSearchResult = _purchasedPlanServiceClient.SearchPurchasedPlans(purchasedPlanSearchModel);

            if (purchasedPlansSearchResult != null)
            {  
               purchasedPlanSearchResultModel.Results = purchasedPlansSearchResult.MapTo<PurchasedPlanModel>();
               if (purchasedPlansSearchResult.Results != null && purchasedPlansSearchResult.Results.Count() > 0)
               {
                   purchasedPlanSearchResultModel.Page = purchasedPlanSearchModel.Page;
                   purchasedPlanSearchResultModel.PageSizeSelected = purchasedPlanSearchModel.PageSize;
                   purchasedPlanSearchResultModel.TotalCount = purchasedPlansSearchResult.Results.First().TotalCount;
               }
            }


            if ((plan != null) && (plan.Page != 1) &&
               (purchasedPlanSearchResultModel.Results == null || purchasedPlanSearchResultModel.Results.Count == 0))
            {

                if (plan.TotalRecords > (plan.PageSize * (plan.Page - 1)))
                {
                    purchasedPlanSearchResultModel.Page = 1;
                    ModelState.Clear();
                }
            }
            return PartialView("ListPlans", purchasedPlanSearchResultModel);
        }
        
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PurchasePlanDetails(int soldplanId)
        {
            var planDetails = _purchasedPlanServiceClient.GetPurchasedPlans(soldplanId);
            if (planDetails != null)
            {
                var userdetails = _userServiceClient.GetUserAccountInformation(UserRoleEnum.Client, Convert.ToInt32(planDetails.Customer.UserId));
                if (userdetails != null)
                {
                    var billingAddress = _userServiceClient.GetUserBillingAddress(userdetails.UserId);

                        DashboardPurchasedPlanModel dashboardPurchasedPlanModel = new DashboardPurchasedPlanModel()
                        {
                        CustomerName = planDetails.Customer.Firstname + " " + planDetails.Customer.Lastname,
                        PlanStatusName = planDetails.Status.Description,
                        PurchasedPlanId = planDetails.PurchasedPlanId,
                        PlanName = planDetails.Plan.Name,                        
                        PaymentMethodDescription = planDetails.PaymentMethodText.Description,
                        PaymentStatusDescription = planDetails.PaymentStatus.Description,
                        Price = planDetails.TotalCost,
                        PlanValidityTerm = planDetails.TermAndConditions,
                        PlanTaxCap = planDetails.Taxcap.ToString(),
                        PlanDeductibleCost = planDetails.Plan.DeductibleCost,
                        DateOfPurchase = planDetails.IsPurchased != null ? Convert.ToDateTime(planDetails.IsPurchased) : Convert.ToDateTime(planDetails.IsAddedToCart), 
                        PlanId = planDetails.PlanId,
                        Customer = new Models.Client.ClientContractModel
                        {
                            IsNewCustomer = true,
                            Address = billingAddress.AddressLine1 + "," + billingAddress.AddressLine2,
                            Email = userdetails.EmailAddress,                            
                            PhoneNumber = userdetails.PhoneNumber,
                            Name = planDetails.Customer.Firstname + " "+ planDetails.Customer.Lastname,
                            TaxId = billingAddress.TaxPayerId,
                            CityValue = Convert.ToInt32(billingAddress.City),
                            StateValue = Convert.ToInt32(billingAddress.State),
                            CountryValue = Convert.ToInt32(billingAddress.Country),
                            ZipCode = Convert.ToInt32(billingAddress.ZipCode),
                            UserId = Convert.ToInt32(planDetails.Customer.UserId),
                        },
                        PlanBillingCity = planDetails.PlanBillingDetails.City,
                        PlanBillingState = planDetails.PlanBillingDetails.State,
                        PlanBillingCountry = planDetails.PlanBillingDetails.Country,
                        PlanBillingZipCode = planDetails.PlanBillingDetails.ZipCode,
                        PlanBillingAddress = planDetails.PlanBillingDetails.AddressLine1,
                        PlanBillingTaxId = planDetails.PlanBillingDetails.TaxPayerId,
                        PlanBillingEmail = planDetails.PlanBillingDetails.Email,
                        PurchasedBy = _userServiceClient.GetUserAccountInformation(planDetails.UserId),
                        SoldComment = planDetails.SoldComment,
                        PurchasedPlanDocument = planDetails.PurchasedPlanDocument
                        };
                        if (planDetails.TotalCost != null && billingAddress.CountryValue == (int)BRARENEX.Common.Constants.Country.Canada)
                        {
                            dashboardPurchasedPlanModel.TaxCap = planDetails.Taxcap.ToString();
                            dashboardPurchasedPlanModel.SubTotalAmount = planDetails.TotalCost;
                            dashboardPurchasedPlanModel.TotalWithTax = planDetails.TotalCost + Convert.ToDecimal(dashboardPurchasedPlanModel.TaxCap) + (planDetails.PlanBillingState.Abbreviation == "QC" ? 10 : 0);
                        }
                return View("PurchasePlanDetails", dashboardPurchasedPlanModel);
            }
         }
         return View("PurchasePlanDetails", null);
          }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult PurchaseAPlanDetails(int planId)
        {
            var planDetails = _planServiceClient.GetPlanDetailDashboard(planId);
            var state = planDetails != null && planDetails.ServiceArea != null ? planDetails.ServiceArea.State : 0;
            var city = planDetails != null && planDetails.ServiceArea != null ? planDetails.ServiceArea.City : 0;
            var purchasedBy = planDetails != null ? _userServiceClient.GetUserAccountInformation(Convert.ToInt32(planDetails.UserId)) : null;
            if (planDetails != null)
            {
                ViewBag.PlanName = planDetails.Name;
                ViewBag.PlanId = planDetails.PlanId;
                DashboardPurchasedPlanModel dashboardPurchasedPlanModel = new DashboardPurchasedPlanModel();
                dashboardPurchasedPlanModel.PlanName = planDetails.Name;
                dashboardPurchasedPlanModel.PlanId = planDetails.PlanId;
                dashboardPurchasedPlanModel.PurchasedBy = purchasedBy;
                dashboardPurchasedPlanModel.PlanDeductibleCost = planDetails.DeductibleCost;
                dashboardPurchasedPlanModel.Price = planDetails.SalePrice;
                dashboardPurchasedPlanModel.DateOfPurchase = DateTime.Now;
                dashboardPurchasedPlanModel.Customer = new ClientContractModel();
                dashboardPurchasedPlanModel.Customer.StateValue = state;
                dashboardPurchasedPlanModel.Customer.CityValue = city;
                TaxCalcModel taxCalcModel = new TaxCalcModel
                {
                    IsTaxable = planDetails.IsTaxable ?? false,
                    IsTaxCapped = planDetails.TaxCap ?? false,
                    PlanSalePrice = planDetails.SalePrice,
                    PlanTaxCapValue = planDetails.PlanTaxCap,
                    StateValue = state,
                    CityValue = city,
                    CityName = planDetails.CityName,
                    CountryValue = 2 
                };

                var taxObj = BillingHelper.CalculatePlanTax(taxCalcModel);
                if (taxObj != null)
                {

                    dashboardPurchasedPlanModel.TaxAmount = taxObj.TaxAmount;
                    dashboardPurchasedPlanModel.SubTotalAmount = taxObj.SubTotalAmount;
                    dashboardPurchasedPlanModel.TotalWithTax = taxObj.GrandTotal;
                    dashboardPurchasedPlanModel.TaxCap = taxObj.TaxCap.ToString();
                    dashboardPurchasedPlanModel.Customer.Name = purchasedBy.FirstName + " " + purchasedBy.LastName;
                    dashboardPurchasedPlanModel.Customer.Address = purchasedBy.Address1 + " " + purchasedBy.Address2;
                    dashboardPurchasedPlanModel.Customer.PhoneNumber = purchasedBy.PhoneNumber;
                    dashboardPurchasedPlanModel.Customer.Email = purchasedBy.EmailAddress;
                    dashboardPurchasedPlanModel.Customer.IsNewCustomer = false;
                    /***************************Plan Billing****************************/
                    dashboardPurchasedPlanModel.PlanBillingCity = taxObj.PlanBillingDetails.CityName;
                    dashboardPurchasedPlanModel.PlanBillingState = new UsState
                    {
                        StateId = taxObj.PlanBillingDetails.State.StateId,
                        StateName = taxObj.PlanBillingDetails.State.StateName,
                        Abbreviation = taxObj.PlanBillingDetails.State.StateCode
                    };
                    dashboardPurchasedPlanModel.PlanBillingCountry = new Country
                    {
                        CountryId = taxObj.PlanBillingDetails.Country.CountryId,
                        CountryName = taxObj.PlanBillingDetails.Country.CountryName,
                        Abbreviation = taxObj.PlanBillingDetails.Country.CountryCode
                    };
                    return View("PurchasePlanDetails", dashboardPurchasedPlanModel);
                }
            }
            return View("PurchasePlanDetails", null);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult PurchaseAPlanIndex()
        {
            return View("ListPurchaseAPlan");
        }

        public PartialViewResult ListPurchaseAPlan(PlanSearchModel planSearchDetail)
        {
            PlanSearchResultModel plansSearchResultModel = new PlanSearchResultModel();
            plansSearchResultModel.SearchCriteria = new PlansSearchCriteria
            {

                ExcludeExistedPlans = true,
                SortingOrder = planSearchDetail.SortingOrder,
                OrderBy = planSearchDetail.OrderBy,
                Page = planSearchDetail.Page,
                PageSize = planSearchDetail.PageSize,
                StateCode = "CA"
            };
            plansSearchResultModel.Results = _planServiceClient.SearchPlans(plansSearchResultModel.SearchCriteria).MapTo<PlanModel>();
            if ((planSearchDetail != null) && (planSearchDetail.Page != 1) &&
                (plansSearchResultModel.Results == null || plansSearchResultModel.Results.Count == 0))
            {

                if (planSearchDetail.TotalRecords > (planSearchDetail.PageSize * (planSearchDetail.Page - 1)))
                {
                    plansSearchResultModel.SearchCriteria.Page = 1;
                    ModelState.Clear();
                }
            }
            return PartialView("ListPurchaseAPlan", plansSearchResultModel);
        }

        [HttpPost]
        public ActionResult PurchasePlan(PurchasedPlanModel model)
        {
            try
            {
                PurchasePlansModelResult result = new PurchasePlansModelResult();
                ServiceAgreementAvailabilitySearchModel serviceAgreementParameter = null;
                string stateCode = model.ServiceLocation;
                LocationModel tempCityDetails;
                LocationModel tempStateDetails;
                if (model.Service.LocationType != null && model.Service.AlternateStateCode != null && model.Service.AlternateStateCode != "")
                {
                    if (model.Service.LocationType == SearchPlanEnum.BillingAddress)
                    {
                        stateCode = model.StateCode;
                    }
                    else if (model.Service.LocationType == SearchPlanEnum.ServiceAddress)
                    {
                        stateCode = model.Service.AlternateStateCode;
                    }
                }
                if (model.Months != 0)
                {
                    serviceAgreementParameter = new ServiceAgreementAvailabilitySearchModel()
                    {
                        Cost = model.PlanCost,
                        Duration = model.Months.ToString(),
                        IsTaxable = model.IsTaxable,
                        PaymentTypeId = model.PaymentType,
                        PaymentFrequencyId = model.PaidFrequency,
                        PlanTypeId = model.PlanTypeId,
                        StateCode = stateCode
                    };
                }
                else if (model.ServiceAgreementPlanTermId == 0)
                {
                    serviceAgreementParameter = new ServiceAgreementAvailabilitySearchModel()
                    {
                        Cost = model.PlanCost,
                        IsTaxable = model.IsTaxable,
                        PaymentTypeId = model.PaymentType,
                        PlanTypeId = model.PlanTypeId,
                        StateCode = stateCode
                    };
                }
                else
                {
                    serviceAgreementParameter = new ServiceAgreementAvailabilitySearchModel()
                    {
                        Cost = model.PlanCost,
                        ServiceAgreementPlanTermId = model.ServiceAgreementPlanTermId,
                        IsTaxable = model.IsTaxable,
                        PaymentTypeId = model.PaymentType,
                        PlanTypeId = model.PlanTypeId,
                        StateCode = stateCode
                    };
                }

                tempStateDetails = _userServiceClient.GetStateNameByCode(model.State);
                tempCityDetails = _userServiceClient.GetLocationCities(null, model.State, null, null, model.CityName).FirstOrDefault();
                model.CityId = tempCityDetails.CityValue;
                model.StateId = tempStateDetails.StateValue;
                model.CountryId = tempCityDetails.CountryValue;
                model.PaymentMethod = (int)BRARENEX.Common.Constants.PaymentMethod.Undefined;

                if (model.PlanId.GetValueOrDefault() > 0)                //on plan purchase
                {
                    model.IsPurchased = true;
                }
                else if (model.PlanId != null)                    //on item cart
                {
                    model.IsAddedToCart = true;
                }
                if (model != null && model.Service != null && model.Service.LocationType != null && model.Service.LocationType == SearchPlanEnum.BillingAddress)
                {
                    model.Service.AlternateStateValue = model.StateId;
                    model.Service.AlternateStateCode = tempStateDetails.StateCode;
                }
                if (model != null && model.Vehicles != null && model.Vehicles.Count > 0 && model.Vehicles.Count(i => i.ChkVehicle == true) > 0)
                {
                    var vehiclesCollection = model.Vehicles.Where(i => i.ChkVehicle == true).ToList();

                    model.Vehicles = vehiclesCollection;
                }
                CurrencyModel money = DefaultCurrency();

                result = _purchasedPlanServiceClient.SavePurchasePlan(model, Convert.ToInt32(RegionalSettings.Default.SiteCurrency), serviceAgreementParameter, money);

                if (Request.Files.Count > 0)
                {
                    var uploadFileName = Path.GetFileName(Request.Files[0].FileName) ?? string.Empty;
                    var extension = (Path.GetExtension(uploadFileName) ?? string.Empty).ToLowerInvariant();
                    if (extension == ".jpg" || extension == ".png" || extension == ".jpeg" || extension == ".gif"
                       || extension == ".pdf" || extension == ".doc" || extension == ".xlsx")
                    {
                        FileTransfer.UploadFile(AwsPath.LocalTempPath, AwsPath.S3BucketPath, uploadFileName, Request.Files[0].InputStream, Request.Files[0].ContentType, result.PurchasedPlanData.PurchasedPlanId);
                        model.PurchasedPlanDocument = uploadFileName;
                    }
                }

                if (result.Response.IsWarning)
                {
                    return Json(new { success = true, Message = result.Response.Message, isWarning = result.Response.IsWarning });
                }
                else
                {
                    return Json(new { success = true, Message = result.Response.Message, planId = result.PurchasedPlanData.PurchasedPlanId, uniqueCardId = result.PurchasedPlanData.PurchasedPlanUniqueCardId });
                }
                
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
