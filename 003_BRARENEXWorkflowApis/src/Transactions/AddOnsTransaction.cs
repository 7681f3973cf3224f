using BRARENEX.Common.Constants;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Core;
using BRARENEX.Provisioning.Core.Constants;
using BRARENEX.DAL.Core.Exceptions;
using BRARENEX.DAL.Core;
using BRARENEX.Provisioning.DAL.DataModel;
using BRARENEX.Provisioning.DataModel.QueryParams;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Provisioning.Endpoints;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Xml.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Sells, updates, deletes and looks up add-ons sold on a subscription. When a quantity
    /// changes, it also changes the resource quotas of the matching account product.
    /// </summary>
    public class AddOnsTransaction : TransactionBase, IAddOnsTransaction
    {
        /// <summary>
        /// PaymentTransaction.
        /// </summary>
        /// <value>The payment transaction.</value>
        public IPaymentTransaction PaymentTransaction { get; set; }

        /// <summary>
        /// Sells the addon.
        /// </summary>
        /// <param name="sellAddOnDetail">The sell addon detail.</param>
        /// <returns>SellAddonDto.</returns>
        public SellAddonDto SellAddon(SellAddonDto sellAddOnDetail)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {

                var soldAddon = Mapper.Map<SellAddon>(sellAddOnDetail);
                if (sellAddOnDetail.IsFreeStanding)
                {//used while selling just addon
                    soldAddon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Success);
                    unitOfWork.Repositories.REST.Addons.SellAddon(soldAddon);
                }
                else
                {//used while selling addon with license

                    // The record is saved as InProgress before quotas are touched. If the quota
                    // update throws, the add-on stays stored in that state, because the exception
                    // leaves before the Success save.
                    soldAddon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.InProgress);
                    unitOfWork.Repositories.REST.Addons.SellAddon(soldAddon);
                    if (sellAddOnDetail.Quantity > 0)
                    {
                        try
                        {
                            // Only the quantity this add-on adds is sent, with zero usage. A quota
                            // breach comes back as QuotaViolationException and is turned into a
                            // 400 validation response.
                            unitOfWork.Repositories.REST.Addons.AddUpdateResourceQuantitiesForProduct(enProductId: (int)sellAddOnDetail.AccountProductId, resources: new ResourceQtyDtos()
                            {
                                Resources = new System.Collections.Generic.List<ResourceQtyDto>()
                                {
                                    new ResourceQtyDto  {
                                        resourceName = sellAddOnDetail.ResourceName,
                                        resourceQty = (int)sellAddOnDetail.Quantity,
                                        UsageQty = 0
                                    }
                                }
                            });

                            soldAddon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Success);
                            // This is the second save of the same record. It moves the status from
                            // InProgress to Success only after the resource quantities were
                            // accepted.
                            unitOfWork.Repositories.REST.Addons.SellAddon(soldAddon);//called again to update the status after succesful resource updation
                        }
                        catch (QuotaViolationException qve)
                        {
                            var resourceQtyViolationReportDto = new ResourceQtyViolationReportDto();

                            CreateQuotaViolationReportDto(qve, ref resourceQtyViolationReportDto);

                            // The thrown response carries the parsed violations and takes the
                            // place of a return value. The InProgress record written above is not
                            // rolled back here.
                            throw HttpExceptionProvider.GetHttpResponseException(HttpStatusCode.BadRequest, ExceptionTypes.VALIDATION, resourceQtyViolationReportDto);
                        }
                    }
                    else
                    {
                        soldAddon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Success);
                        unitOfWork.Repositories.REST.Addons.SellAddon(soldAddon);
                    }
                }
                // Pay-as-you-go add-ons get a cost entry whether or not they are free-standing.
                // Cost must have a value, because .Value throws on null.
                if (soldAddon.IsPayAsYouGo)
                {
                    // The polling count is frequency times count. For example, a frequency of 4
                    // and a count of 3 give 12. The returned status is not used.
                    StatusDto status = AddOpexForCost(cost: sellAddOnDetail.Cost.Value, pollingFrequency: HCProvisioningConfiguration.Instance.AddonCostPollingFrequency, resourceId: (int)ResourceEnum.PlanAddOn, objectId: soldAddon.Id, pollingCount: (HCProvisioningConfiguration.Instance.AddonCostPollingFrequency * HCProvisioningConfiguration.Instance.AddonCostPollingCount), isRetry: false);
                }

                return Mapper.Map<SellAddonDto>(soldAddon);
            }
        }

        /// <summary>
        /// Updates the sold add on.
        /// </summary>
        /// <param name="soldplanaddon">The soldplanaddon.</param>
        /// <returns>StatusDto.</returns>
        public StatusDto UpdateSoldAddOn(AddUpdateSoldAddOnDto soldplanaddon)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {

                var addon = unitOfWork.Repositories.REST.Addons.GetAllSoldAddonById(soldplanaddon.Id);

                // Quotas are adjusted only when the new quantity is positive. A zero or negative
                // quantity skips the adjustment, but the fields below are still overwritten.
                if (soldplanaddon.Quantity > 0)
                {
                    if (addon.Addon.IsResourceAffected)
                    {
                        var resourceList = new List<ResourceQtyDto>()
                                {
                                    new ResourceQtyDto  {
                                        // This is the delta between the new and stored quantities.
                                        // For example, raising 5 to 8 sends +3, and lowering 8 to
                                        // 5 sends -3. The stored quantity is only replaced further
                                        // down, so it must still hold the old value here.
                                        resourceName = soldplanaddon.ResourceName,
                                        resourceQty = ((int)(soldplanaddon.Quantity-addon.Quantity)),
                                        UsageQty = 0
                                    }
                                };

                        var products = unitOfWork.Repositories.REST.AccountProducts.GetProductByAppSubscriptionId((int)addon.AppSubscriptionId);

                        // With several products on the subscription, the plan type picks which one
                        // receives the quota. Plan types not listed in the switch adjust no
                        // product. A missing HCM or Recruitment product makes FirstOrDefault
                        // return null, and .Id then throws.
                        if (products.Count > 1)
                        {
                            var planEnum = (HCProductTelemetryProcedureTypes)addon.AppSubscription.Plan.PlanTypeId;

                            switch (planEnum)
                            {
                                case HCProductTelemetryProcedureTypes.HRS:
                                case HCProductTelemetryProcedureTypes.EnterpriseOnPremise:
                                    var hcmProduct = products.FirstOrDefault(x => x.SubscriptionProduct.ProductId == ((int)BRARENEX.Provisioning.Endpoints.Products.HCM));

                                    AddUpdateResourceQuantities(unitOfWork, resourceList, hcmProduct.Id);

                                    break;

                                case HCProductTelemetryProcedureTypes.T4:
                                    var recruitmentProduct = products.FirstOrDefault(x => x.SubscriptionProduct.ProductId == ((int)BRARENEX.Provisioning.Endpoints.Products.Recruitment));

                                    AddUpdateResourceQuantities(unitOfWork, resourceList, recruitmentProduct.Id);

                                    break;
                            }


                        }
                        else if (products.Count == 1)
                        {
                            AddUpdateResourceQuantities(unitOfWork, resourceList, products.First().Id);
                        }                        

                        addon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Success);
                        unitOfWork.Repositories.REST.Addons.UpdateSoldAddOn(addon);
                    }
                    else
                    {
                        addon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Success);
                        unitOfWork.Repositories.REST.Addons.UpdateSoldAddOn(addon);
                    }
                }

                // The incoming values are copied onto the loaded entity so that fields absent from
                // the DTO keep their stored values. The returned status comes from this final
                // save.
                addon.AddonId = soldplanaddon.AddonId;
                addon.Quantity = soldplanaddon.Quantity;
                addon.ExpiryDate = soldplanaddon.ExpiryDate;
                addon.PurchaseDate = soldplanaddon.PurchaseDate;
                addon.AdditionalAttributes = soldplanaddon.AdditionalAttributes;
                addon.AddOnAttributes = soldplanaddon.AddOnAttributes;
                addon.IsCloseProgress = soldplanaddon.IsCloseProgress;
                addon.Cost = soldplanaddon.Cost;
                addon.PaymentGatewayCustomerId = soldplanaddon.PaymentGatewayCustomerId;
                addon.IsCustomerDefaultProfile = soldplanaddon.IsCustomerDefaultProfile;
                addon.PaymentStatusId = soldplanaddon.PaymentStatusId;
                addon.PaymentGatewayId = soldplanaddon.PaymentGatewayId;
                addon.PaymentGatewayCreditCardId = soldplanaddon.PaymentGatewayCreditCardId;
                addon.PaymentProfileId = soldplanaddon.PaymentProfileId;
                addon.ModifiedBy = soldplanaddon.ModifiedBy;
                addon.IsPayAsYouGo = soldplanaddon.IsPayAsYouGo;

                var data = unitOfWork.Repositories.REST.Addons.UpdateSoldAddOn(addon);
                if (addon.IsPayAsYouGo)
                {
                    // The plan polling settings are used here, while selling uses the add-on
                    // polling settings.
                    var statusDto = AddOpexForCost(cost: addon.Cost.Value, pollingFrequency: 
                        HCProvisioningConfiguration.Instance.PlanCostPollingFrequency, 
                        resourceId: (int)ResourceEnum.PlanAddOn, objectId: addon.Id, 
                        pollingCount: (HCProvisioningConfiguration.Instance.PlanCostPollingFrequency * HCProvisioningConfiguration.Instance.PlanCostPollingCount), isRetry: false);
                }

                return new StatusDto { Status = (GlobalConstants.TransactionStatus)data.Status };
            }
        }

        /// <summary>
        /// Creates the quota violation report dto.
        /// </summary>
        /// <param name="qve">The qve.</param>
        /// <param name="resourceQtyViolationReportDto">The resource qty violation report dto.</param>
        private void CreateQuotaViolationReportDto(QuotaViolationException qve, ref ResourceQtyViolationReportDto resourceQtyViolationReportDto)
        {
            // The exception's XML is read in one of three shapes. Single has one violation under
            // Violations. Multiple has one child per violation. Consolidated is an entity with
            // Name, Id and ProductId that wraps its own child violations. Any other violation type
            // adds nothing to the report.
            switch (qve.ViolationType)
            {
                case EnViolationType.Single:
                    var violationSingleXML = qve.GetQuotaViolationException();

                    var violationSingleDto = GetResourceQtyViolationDto(violationSingleXML.Element("Violations"));

                    resourceQtyViolationReportDto.Violations.Add(violationSingleDto);
                    break;

                case EnViolationType.Multiple:
                    var violationMultipleXML = qve.GetQuotaViolationException();

                    var violations = violationMultipleXML.Element("Violations").Elements();

                    foreach (var item in violations)
                    {
                        var violationMultipleDto = GetResourceQtyViolationDto(item);

                        resourceQtyViolationReportDto.Violations.Add(violationMultipleDto);
                    }

                    break;

                case EnViolationType.Consolidated:
                    var xML = qve.GetQuotaViolationException();

                    var violationConsolidatedDto = new ResourceQtyViolationDto();

                    // A missing element makes Element return null, and .Value then throws.
                    // Guid.Parse throws on a malformed Id.
                    violationConsolidatedDto.EntityName = xML.Element("Name").Value;
                    violationConsolidatedDto.Id = Guid.Parse(xML.Element("Id").Value);
                    violationConsolidatedDto.ProductId = (EnProductId)xML.Element("ProductId").Value.ParseInt();
                    violationConsolidatedDto.Violations = new List<ResourceQtyViolationDto>();

                    var childViolations = xML.Element("Violations").Elements();

                    foreach (var item in childViolations)
                    {
                        var violationEntityDto = GetResourceQtyViolationDto(item);

                        violationConsolidatedDto.Violations.Add(violationEntityDto);
                    }

                    resourceQtyViolationReportDto.Violations.Add(violationConsolidatedDto);
                    break;
            }
        }

        /// <summary>
        /// Gets the resource qty violation dto.
        /// </summary>
        /// <param name="RootElement">The root element.</param>
        /// <returns>ResourceQtyViolationDto.</returns>
        private ResourceQtyViolationDto GetResourceQtyViolationDto(XElement RootElement)
        {
            // Every child element listed here must be present, and Id must be a valid Guid.
            // Otherwise this throws while the error response is being built.
            var violationDto = new ResourceQtyViolationDto();

            violationDto.Name = RootElement.Element("Name").Value;
            violationDto.Id = Guid.Parse(RootElement.Element("Id").Value);
            violationDto.ActualQty = RootElement.Element("ActualQty").Value.ParseInt();
            violationDto.AppliedQty = RootElement.Element("AppliedQty").Value.ParseInt();
            violationDto.RetryCount = RootElement.Element("RetryCount").Value.ParseInt();
            violationDto.ProductId = (EnProductId)RootElement.Element("ProductId").Value.ParseInt();

            return violationDto;
        }

        /// <summary>
        /// Gets all addons.
        /// </summary>
        /// <param name="addOns">The add ons.</param>
        /// <returns>SellAddonsDto.</returns>
        public SellAddonsDto GetAllAddons(SellAddonSearchDto addOns)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {
                // The search DTO is mapped to the repository's query parameter type before
                // querying.
                var dataModel = Mapper.Map<AddonSearchParam>(addOns);

                var sellAddons = unitOfWork.Repositories.REST.Addons.GetAllAddons(dataModel);

                return PrepareForDto(sellAddons);
            }
        }

        /// <summary>
        /// Gets the addon details.
        /// </summary>
        /// <param name="soldAddOnId">The sold add on id.</param>
        /// <returns>SellAddonDto.</returns>
        public SellAddonDto GetAddonDetails(int soldAddOnId)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {
                var sellAddon = unitOfWork.Repositories.REST.Addons.GetAddonDetails(soldAddOnId);

                return PrepareForDto(sellAddon);
            }
        }

        /// <summary>
        /// Gets the sold addon details.
        /// </summary>
        /// <param name="soldAddOnId">The sold add on id.</param>
        /// <returns>SoldAddOnDto.</returns>
        public SoldAddOnDto GetSoldAddonDetails(int soldAddOnId)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {
                var soldAddon = unitOfWork.Repositories.REST.Addons.GetAllSoldAddonById(soldAddOnId);

                return Mapper.Map<SoldAddOnDto>(soldAddon);
            }
        }

        /// <summary>
        /// Deletes the addon.
        /// </summary>
        /// <param name="addonId">The addon id.</param>
        /// <param name="apiUserId">The api user id.</param>
        /// <returns>SoldAddonStatusDto.</returns>
        public SoldAddonStatusDto DeleteAddon(int addonId, int apiUserId)
        {
            using (var unitOfWork = this.GetUnitOfWork())
            {
                // The unit of work is given the sold add-on id, which is the value looked up here.
                var soldAddon = unitOfWork.Repositories.REST.Addons.GetAllSoldAddonById(addonId);

                // When the quantity is zero or less, no quota or consumption checks run and the
                // record is deleted outright.
                if (soldAddon.Quantity > 0)
                {
                    if (soldAddon.Addon.IsResourceAffected)
                    {
                        // UPDATE RESOURCE QUANTITIES

                        var resourceList = new List<ResourceQtyDto>()
                                {
                                    new ResourceQtyDto  {
                                        // A negative delta of the whole quantity hands the
                                        // add-on's resources back to the product. For example, a
                                        // quantity of 5 sends -5.
                                        resourceName = soldAddon.Addon.ResourceName,
                                        resourceQty = ((int)(-soldAddon.Quantity)),
                                        UsageQty = 0
                                    }
                                };

                        var products = unitOfWork.Repositories.REST.AccountProducts.GetProductByAppSubscriptionId((int)soldAddon.AppSubscriptionId);

                        if (products.Count > 1)
                        {
                            var planEnum = (HCProductTelemetryProcedureTypes)soldAddon.AppSubscription.Plan.PlanTypeId;

                            switch (planEnum)
                            {
                                case HCProductTelemetryProcedureTypes.HRS:
                                case HCProductTelemetryProcedureTypes.EnterpriseOnPremise:
                                    var hcmProduct = products.FirstOrDefault(x => x.SubscriptionProduct.ProductId == ((int)BRARENEX.Provisioning.Endpoints.Products.HCM));

                                    AddUpdateResourceQuantities(unitOfWork, resourceList, hcmProduct.Id);

                                    break;

                                case HCProductTelemetryProcedureTypes.T4:
                                    var recruitmentProduct = products.FirstOrDefault(x => x.SubscriptionProduct.ProductId == ((int)BRARENEX.Provisioning.Endpoints.Products.Recruitment));

                                    AddUpdateResourceQuantities(unitOfWork, resourceList, recruitmentProduct.Id);

                                    break;
                            }


                        }
                        else if (products.Count == 1)
                        {
                            AddUpdateResourceQuantities(unitOfWork, resourceList, products.First().Id);
                        }

                        // UPDATE STATUS TO DELETED

                        soldAddon.Status = Convert.ToString((int)ProvisioningEnums.SoldAddOnStatus.Deleted);

                        // The record is marked Deleted before the consumption check below. If that
                        // check throws, the quota has already been reduced and the status saved as
                        // Deleted.
                        unitOfWork.Repositories.REST.Addons.UpdateSoldAddOn(soldAddon);
                    }

                    // Only the part of the quantity beyond what the plan provides leads to
                    // resource destruction and row deletion. When the quantity is at or under the
                    // plan amount, a resource-affected add-on stays as a Deleted-status record,
                    // and any other add-on is left untouched.
                    var planQty = unitOfWork.Repositories.REST.Plans.GetPlanAddonQuantityAdvanceByAppSubscriptionId((int)soldAddon.AppSubscription.Id, soldAddon.AddonId);

                    if (soldAddon.Quantity > planQty)
                    {
                        var rsqty = unitOfWork.Repositories.REST.ResourceQuantities.GetResourceQuantityConsumptionByAppSubscriptionId((int)soldAddon.AppSubscription.Id);

                        // The consumption map is indexed by resource name. A name absent from it
                        // throws KeyNotFoundException.
                        if (rsqty[soldAddon.Addon.ResourceName] >= soldAddon.Quantity)
                        {
                            //destroy db
                            var data = unitOfWork.Repositories.REST.AccountLicenses.DestroyResourcebyAppsubscriptionId((int)soldAddon.AppSubscription.Id, soldAddon.Addon.ResourceName, HCProvisioningConfiguration.Instance.DatabaseRetryCount);

                            // A status of 1 from the destroy call is the only value treated as
                            // success before the sold add-on row is removed.
                            if (data.Status == 1)
                            {
                                unitOfWork.Repositories.REST.Addons.DeleteSoldAddOn(addonId);
                            }
                            else
                            {
                                throw new Exception("Error while deleting addons. Please contact system administrator");
                            }

                        }
                        else
                        {
                            throw new Exception("Cannot remove this addon as it has been consumed. Please contact system administrator");
                        }
                    }
                }
                else
                {
                    unitOfWork.Repositories.REST.Addons.DeleteSoldAddOn(addonId);
                }

                // Success is returned on every path that does not throw, including when nothing
                // was deleted.
                return new SoldAddonStatusDto { Status = GlobalConstants.TransactionStatus.SUCCESS };
            }
        }
    }
}
