using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("sold-addons")]
    [ValidateRights]
    public class AddOnsController : BaseController
    {
        private readonly IAddOnsTransaction _addonsTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly ICResourceTransaction _cresourceTransaction;
        private readonly IResourceTransaction _resourceTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;
        private readonly IBillingReportTransaction _billBillingReportTransaction;

        public AddOnsController(IAddOnsTransaction addonsTransaction, IUserPermissionsTransaction userPermTransaction,
            ISoldPlanTransaction soldPlanTransaction, IUserTransaction userTransaction,
            IEmailHelperTransaction emailHelperTransaction, ICResourceTransaction cresourceTransaction, IResourceTransaction resourceTransaction, IInvoiceTransaction invoiceTransaction, IBillingReportTransaction biilBillingReportTransaction)
        {
            _addonsTransaction = addonsTransaction;
            _userPermTransaction = userPermTransaction;
            _soldPlanTransaction = soldPlanTransaction;
            _userTransaction = userTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _cresourceTransaction = cresourceTransaction;
            _resourceTransaction = resourceTransaction;
            _invoiceTransaction = invoiceTransaction;
            _billBillingReportTransaction = biilBillingReportTransaction;
        }

        [HttpPost]
        [Audit("AddOns", "SellAddOn", "", "planId")]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage SellAddOn(SellAddonDto input)
        {
            return WrapHttpResponse(input, _ =>
            {
                var soldPlan = _soldPlanTransaction.GetSoldPlanById(input.soldPlanId);
                var addon = _addonsTransaction.GetAddonById(input.addOnId);
                var reseller = addon.addOnReseller;

                var taxRate = Convert.ToDecimal(reseller.resellerTaxes.Sum(tax => tax.taxRate));
                var stateTaxDetails = reseller.resellerTaxes[0];
                var countryTaxDetails = reseller.resellerTaxes[1];

                var soldAddOn =
                    _addonsTransaction.SellAddOn(new SoldAddonDto()
                    {
                        AddonId = addon.AddOnId,
                        SoldPlanId = soldPlan.socketSoftwareId,
                        PlanBillendDate = input.billEndDate.ToDateTime().Date,
                        PlanBillStartDate = input.billStartDate.ToDateTime().Date,
                        Cost = addon.Cost,
                        TaxRate = taxRate,
                        TaxLabel = null,
                        TransactionDate = DateTime.Now.GetUtcDateTimeFromLocalDate().Date,
                        Quantity = input.quantity,
                        ApiUserId = input.apiUserId
                    });

                var taxDetails = new InvoiceTaxDetailsDto
                {
                    stateTax = Convert.ToDecimal(stateTaxDetails.taxRate),
                    stateTaxLabel = stateTaxDetails.taxDescription,
                    countryTax = Convert.ToDecimal(countryTaxDetails.taxRate),
                    countryTaxLabel = countryTaxDetails.taxDescription
                };

                var invoiceSubDto = new InvoiceSubDto
                {
                    invDate = DateTime.Now,
                    subTotal = Convert.ToDecimal(addon.Cost) * input.quantity,
                    shippingCost = 0,
                    tax = Convert.ToDecimal(taxRate),
                    grandTotal = (Convert.ToDecimal(addon.Cost) * input.quantity * taxRate),
                    taxDetails = taxDetails,
                    nextInvoiceDate = DateTime.Now.AddMonths(1)
                };

                var invoiceDetails = new InvoiceDetailDto
                {
                    giftUnits = 0,
                    billedUnits = addon.unit,
                    quantity = input.quantity,
                    price = Convert.ToDecimal(addon.Cost),
                    type = "ADDON",
                    invItemId = 4,
                    planId = int.Parse(Convert.ToString(addon.AddOnId))
                };

                var invoice = _billBillingReportTransaction.AddInvoiceRecord(soldPlan, addon.name,
                    input.billStartDate.ToDateTimeOrNull(), input.billEndDate.ToDateTimeOrNull(), false,
                    invoiceSubDto, invoiceDetails);

                _emailHelperTransaction.SendAddOnPurchaseLog(input.apiUserId, new AddOnPurchaseDto
                {
                    addonCost = Convert.ToDecimal(addon.Cost),
                    addonDescription = addon.description,
                    addonName = addon.name,
                    addonUnit = addon.unit,
                    quantity = input.quantity,
                    socketPlanNumber = soldPlan.planNumber,
                    connectivityPartner = soldPlan.partner.name,
                    invoiceDate = invoiceSubDto.invDate,
                    invoiceNumber = invoice.invoiceNumber.GetValueOrDefault(),
                    invoiceTotal = invoiceSubDto.grandTotal,
                    billStartDate = input.billStartDate.ToDateTimeOrNull(),
                    billEndDate = input.billEndDate.ToDateTimeOrNull(),
                    externalId = soldPlan.externalId,
                    addonTotal = invoiceDetails.quantity * invoiceDetails.price,
                    addonTaxes = invoiceSubDto.taxDetails.ToList().ConvertAll(z => new AddOnTaxDetail()
                    {
                        taxLabel = z.label,
                        taxRate = z.value
                    }),
                    planCostDetails = invoiceSubDto.details.ToList().ConvertAll(z => new AddOnDetail
                    {
                        description = Convert.ToString(z.planId),
                        quantity = z.quantity,
                        rate = z.price
                    }),
                    planTaxes = invoiceSubDto.taxDetails.ToList().ConvertAll(z => new AddOnTaxDetail
                    {
                        taxLabel = z.label,
                        taxRate = z.value
                    })
                });
                return soldAddOn;
            });
        }

        [HttpGet]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage GetAllSoldAddOns([FromUri] SellAddonSearchDto searchDto)
        {
            return WrapHttpResponse(searchDto, soldPlanSearchDto => _addonsTransaction.GetAllSoldAddOns(searchDto));
        }

        [HttpDelete]
        [Route("{soldAddOnId:int:min(1)}")]
        [Audit("AddOns", "DeleteSoldAddon", "soldAddOnId", "")]
        public HttpResponseMessage DeleteSoldAddon(int soldAddOnId)
        {
            return WrapHttpResponse(soldAddOnId, _ => _addonsTransaction.DeleteSoldAddOn(soldAddOnId));
        }

        [Route("{soldAddOnId:int:min(1)}", Name = "GetSoldAddonDetails")]
        [HttpGet]
        public HttpResponseMessage GetSoldAddonDetails(int soldAddOnId)
        {
            return WrapHttpResponse(soldAddOnId, _ => _addonsTransaction.GetSoldAddOnDetails(soldAddOnId));
        }

        [HttpPut]
        [Route("{soldAddOnId:int:min(1)}")]
        [Audit("AddOns", "UpdateSoldAddon", "solpdplanid", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateSoldAddOn(int soldAddOnId, AddUpdateSoldAddOnDto input)
        {
            return WrapHttpResponse(input, _ => _addonsTransaction.UpdateSoldAddon(soldAddOnId, input));
        }
    }
}
