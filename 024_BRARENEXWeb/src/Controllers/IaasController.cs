/*
 * Serves the admin pages for IaaS provider settings, bucket billing rates, billing usage and
 * manual invoices. Each action calls one of three back-end service clients with the signed-in
 * user's access token. The metadata actions load provider and template settings. When nothing is
 * stored they redirect to an add page; otherwise they fill ViewBag lists for the view. Each list
 * index returns its view without a model, and separate partial actions return the paged rows.
 * Saves, deletes and invoice creation put an AlertModel in TempData and redirect, so the next page
 * shows the outcome. IaasManualInvoice turns the rows that ListGenerateManualInvoice computed into
 * invoice items and redirects back to that page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Caching;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Alert;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Iaas;
using BRARENEX.Web.Models.Invoice;
using BRARENEX.Web.Models.Server;
using BRARENEX.Web.Models.ServerProvider;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Resources;
using IaasConfigsModel = BRARENEX.Web.Models.Iaas.IaasConfigsModel;
using IaasOSTempConfigsModel = BRARENEX.Web.Models.Iaas.IaasOSTempConfigsModel;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// ReadOnly session state lets these actions read the session without taking the exclusive
    /// session lock, so requests from one session can run at the same time; IaasManualInvoice
    /// relies on this read through SessionHelper.
    /// </summary>
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class IaasController : BaseController
    {
        private readonly IaasServiceClient _serviceClient;
        private readonly InvoicesServiceClient _invoiceServiceClient;
        private readonly ServersServiceClient _serversServiceClient;

        /// <summary>
        /// MVC's default controller factory makes a new controller for each request, so these three
        /// clients live for a single request.
        /// </summary>
        public IaasController()
        {
            _serviceClient = new IaasServiceClient();
            _invoiceServiceClient = new InvoicesServiceClient();
            _serversServiceClient = new ServersServiceClient();
        }
        #region CloudMetaDataConfigs

        /// <summary>
        /// Shows the stored IaaS configuration for one provider, chosen by the provider string, and
        /// always lists the CloudStack provider's hypervisors in ViewBag.HypervisorList, whichever
        /// provider was asked for.
        /// </summary>
        public ActionResult ConfigMetaData(string provider, IaasConfigsModel inputConfigsModel = null)
        {
            var serverProvidersList = _serviceClient.GetServerProviders(Identity.AccessToken);
            var hypervisorList =
                serverProvidersList.FirstOrDefault(e => e.ProviderName == ServerProvider.CloudStack);
            ViewBag.HypervisorList = hypervisorList.Hypervisors.ToList();
            // Holds the configurations of all providers in one result; each case below picks its
            // own entry out of IaasConfigurations.
            var model = _serviceClient.GetIaasConfigs(Identity.AccessToken);
            switch (provider)
            {
                case ServerProvider.CloudStack:
                    {
                        ViewBag.ProviderName = ServerProvider.CloudStack;
                        ViewBag.Provider = ServerProvider.CloudStack;
                        // The emptiness test covers every provider's entries, so the redirect
                        // happens only when nothing at all is configured; if other providers are
                        // configured but this one is not, FirstOrDefault gives null and the view
                        // gets a null model.
                        if (model == null || !model.IaasConfigurations.Any())
                        {
                            // The add page receives CloudStackProvider as its provider route
                            // value, not the CloudStack value the switch matched on.
                            return
                                RedirectToAction(ServerActions.AddIaasConfigs,
                                    new
                                    {
                                        provider = ServerProvider.CloudStackProvider
                                    });
                        }
                        var cloudStackCofigInfo =
                            model.IaasConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.CloudStack);
                        return
                           View(cloudStackCofigInfo);
                    }
                case ServerProvider.Aws:
                    {
                        ViewBag.Provider = ServerProvider.Aws;
                        ViewBag.ProviderName = ServerProvider.Aws;
                        if (model == null || !model.IaasConfigurations.Any())
                        {
                            return
                                RedirectToAction(ServerActions.AddAwsCloudConfig,
                                    new
                                    {
                                        provider = ServerProvider.Aws
                                    });
                        }
                        // The lookup compares Provider against AwsProvider, while ViewBag and the
                        // redirect use Aws, so the entry shown is the one stored under
                        // AwsProvider.
                        var awsConfigInfo =
                            model.IaasConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.AwsProvider);
                        return
                           View(awsConfigInfo);
                    }

                case ServerProvider.Softlayer:
                    {
                        ViewBag.Provider = ServerProvider.Softlayer;
                        ViewBag.ProviderName = ServerProvider.Softlayer;
                        if (model == null || !model.IaasConfigurations.Any())
                        {
                            return
                                RedirectToAction(ServerActions.AddIaasConfigs,
                                    new
                                    {
                                        provider = ServerProvider.Softlayer
                                    });
                        }
                        var cloudStackCofigInfo =
                            model.IaasConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.Softlayer);

                        return
                           View(cloudStackCofigInfo);
                    }
            }
            // Reached only for a provider none of the cases match; MVC renders a null action
            // result as an empty response.
            return null;
        }

        /// <summary>
        /// Shows the OS template configuration for one server, role and template under a provider,
        /// along with the service offerings, zone and network choices the view offers. Values come
        /// first from the cached provider data and fall back to the CloudStack hypervisor named by
        /// the first template config. An unknown provider returns null; osTemplateId defaults to 0
        /// when not given.
        /// </summary>
        public ActionResult OSTemplateConfigMetaData(int roleId, int serverId, string provider, IaasOSTempConfigsModel inputConfigsModel = null, int osTemplateId = 0)
        {
            // The cache key is the provider followed by a fixed suffix: for a provider value P the
            // key is P_ProviderServicesAndOsImages. The code below treats a null result as nothing
            // cached.
            var domainSettingDetails = CacheHelper.Get<ProviderServicesAndOsImages>(provider + "_ProviderServicesAndOsImages");

            var serverProvidersList = _serviceClient.GetServerProviders(Identity.AccessToken);
            var hypervisorList =
                serverProvidersList.FirstOrDefault(e => e.ProviderName == ServerProvider.CloudStack);
            // Unlike ConfigMetaData, a missing CloudStack provider leaves HypervisorList null
            // here. The Aws and Softlayer cases test for that and skip their offering and zone
            // lookups.
            ViewBag.HypervisorList = hypervisorList == null ? null : hypervisorList.Hypervisors.ToList();
            var model =
                _serviceClient.GetIaasOsTemplateConfigs(Identity.AccessToken, provider, serverId, roleId, osTemplateId);
            switch (provider)
            {
                case ServerProvider.CloudStack:
                    {
                        ViewBag.ProviderName = ServerProvider.CloudStack;
                        if (model == null || !model.IaasOSTempConfigurations.Any())
                        {
                            // Passes the same template, role and server ids on as route values,
                            // together with the CloudStackProvider value.
                            return RedirectToAction(ServerActions.AddIaasOSTemplateConfigs, new
                            {
                                osTemplateId,
                                roleId,
                                serverId,
                                provider = ServerProvider.CloudStackProvider
                            });
                        }
                        var stackIaaSosTempConfigInfo =
                        model.IaasOSTempConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.CloudStack);
                        // The hypervisor is matched by the name stored on the first template
                        // config in the list, not on the CloudStack entry picked above.
                        var hypervisor =
                          hypervisorList.Hypervisors.FirstOrDefault(
                              e => e.Name == model.IaasOSTempConfigurations.FirstOrDefault().Hypervisor);

                        // Cached service offerings take priority; only when there are none does
                        // the branch below fall back to the hypervisor's offerings and zones.
                        ViewBag.ServiceOffering =
                           domainSettingDetails == null || domainSettingDetails.ServiceOfferings == null ? null : domainSettingDetails.ServiceOfferings.ToList();

                        if (ViewBag.ServiceOffering == null)
                        {
                            ViewBag.ServiceOffering = hypervisor == null ? null : hypervisor.ServiceOfferings.ToList();
                            // With no stored config, no posted model or a posted ZoneId of 0, the
                            // hypervisor's first zone is used. Otherwise the zone whose ZoneId
                            // equals the posted one is used; for example, a posted ZoneId of 5
                            // selects the zone with ZoneId 5, or null if none has it.
                            ViewBag.TemplateZone = (stackIaaSosTempConfigInfo == null || inputConfigsModel == null || inputConfigsModel.ZoneId == 0)
                            ? hypervisor == null ? null : hypervisor.Zones.FirstOrDefault()
                            : ViewBag.HypervisorList == null ? null : hypervisor.Zones.Where(e => e.ZoneId == inputConfigsModel.ZoneId).FirstOrDefault();
                        }
                        else
                        {
                            // When offerings come from the cache, the zone is the first cached
                            // CloudsiteZone and any posted ZoneId is not looked at.
                            ViewBag.TemplateZone = domainSettingDetails.CloudsiteZones == null ? null : domainSettingDetails.CloudsiteZones.FirstOrDefault();
                        }
                        // The network follows the same rule against the chosen zone's
                        // IaasZoneNetworks: the first network, unless a non-zero NetworkId was
                        // posted for a stored config. ViewBag values are dynamic, so the cast to
                        // IEnumerable<dynamic> is needed for the LINQ extension calls to bind.
                        ViewBag.TemplateNetwork =
                        (stackIaaSosTempConfigInfo == null || inputConfigsModel == null || inputConfigsModel.NetworkId == 0)
                        ? ViewBag.TemplateZone == null ? null : ((IEnumerable<dynamic>)ViewBag.TemplateZone.IaasZoneNetworks).FirstOrDefault()
                        :
                        ViewBag.HypervisorList == null ? null : ((IEnumerable<dynamic>)ViewBag.TemplateZone.IaasZoneNetworks).Where(e => e.NetworkId == inputConfigsModel.NetworkId).FirstOrDefault();

                        return View(stackIaaSosTempConfigInfo);
                    }
                case ServerProvider.Aws:
                    {
                        ViewBag.ProviderName = ServerProvider.Aws;
                        if (model == null || !model.IaasOSTempConfigurations.Any())
                        {
                            return RedirectToAction(ServerActions.AddIaasOSTemplateConfigs, new
                            {
                                osTemplateId,
                                roleId,
                                serverId,
                                provider = ServerProvider.AwsProvider
                            });
                        }
                        // The Aws case fills offerings and zone only when a CloudStack hypervisor
                        // list exists; otherwise the view gets just the config.
                        if (ViewBag.HypervisorList != null)
                        {
                            var hypervisorValue =
                                hypervisorList.Hypervisors.FirstOrDefault(
                                    e => e.Name == model.IaasOSTempConfigurations.FirstOrDefault().Hypervisor);
                            ViewBag.ServiceOffering =
                                domainSettingDetails == null || domainSettingDetails.ServiceOfferings == null ? null : domainSettingDetails.ServiceOfferings.ToList();

                            if (ViewBag.ServiceOffering == null)
                            {
                                ViewBag.ServiceOffering = hypervisorValue.ServiceOfferings.ToList();
                            }
                            // A RegionId of 0 picks the hypervisor's first zone; any other value
                            // picks the zone whose ZoneCode equals it. For example, a RegionId of
                            // 3 selects the zone with ZoneCode 3, or null if there is none.
                            ViewBag.TemplateZone =
                                model.IaasOSTempConfigurations.FirstOrDefault().RegionId == 0
                                    ? hypervisorValue.Zones.FirstOrDefault()
                                    : hypervisorValue.Zones.Where(
                                        e =>
                                            e.ZoneCode ==
                                            model.IaasOSTempConfigurations.FirstOrDefault().RegionId)
                                        .FirstOrDefault();
                        }
                        // The view model is the config whose Provider equals Aws, whereas the
                        // redirect above passes AwsProvider.
                        return
                           View(model.IaasOSTempConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.Aws));
                    }
                case ServerProvider.Softlayer:
                    {
                        ViewBag.ProviderName = ServerProvider.Softlayer;
                        if (model == null || !model.IaasOSTempConfigurations.Any())
                        {
                            return RedirectToAction(ServerActions.AddIaasOSTemplateConfigs, new
                            {
                                osTemplateId,
                                roleId,
                                serverId,
                                provider = ServerProvider.Softlayer
                            });
                        }
                        if (ViewBag.HypervisorList != null)
                        {
                            var hypervisorValue =
                                hypervisorList.Hypervisors.FirstOrDefault(
                                    e => e.Name == model.IaasOSTempConfigurations.FirstOrDefault().Hypervisor);
                            ViewBag.ServiceOffering =
                                domainSettingDetails == null || domainSettingDetails.ServiceOfferings == null ? null : domainSettingDetails.ServiceOfferings.ToList();
                            if (ViewBag.ServiceOffering == null)
                            {
                                ViewBag.ServiceOffering = hypervisorValue.ServiceOfferings.ToList();
                            }
                            // Same rule as the Aws zone choice, but the result is stored in
                            // ViewBag.RegionId rather than ViewBag.TemplateZone.
                            ViewBag.RegionId =
                                model.IaasOSTempConfigurations.FirstOrDefault().RegionId == 0
                                    ? hypervisorValue.Zones.FirstOrDefault()
                                    : hypervisorValue.Zones.Where(
                                        e =>
                                            e.ZoneCode ==
                                            model.IaasOSTempConfigurations.FirstOrDefault().RegionId)
                                        .FirstOrDefault();
                        }
                        return
                            View(model.IaasOSTempConfigurations.FirstOrDefault(e => e.Provider == ServerProvider.Softlayer));
                    }
                default:
                    // MVC renders this null result as an empty response.
                    return null;
            }
        }
        #endregion
        #region Iaas Bucket Billing Configurations

        [LayoutInjecter(Layouts.List)]
        public ActionResult IaasBucketConfigIndex()
        {
            // Returns the list page without a model; ListIaasBucketConfigs returns the config rows
            // as a partial view.
            return View();
        }


        public PartialViewResult ListIaasBucketConfigs(IaasBucketConfigSearchModel iaasBucketConfigSearch)
        {
            AppPagination pagination = new AppPagination();
            // SetPaginationValues fills the new pagination object before it is passed to the
            // search along with the posted filters.
            SetPaginationValues(pagination);
            var model = new ListIaasBucketBillingViewModel()
            {
                IaasBucketConfigListModel = _serviceClient.GetIaasBucketConfigs(iaasBucketConfigSearch, pagination, Identity.AccessToken)
            };
            // Only IaasBucketConfigListModel is set on the shared view model; the billing list
            // property is left unset for this view.
            return PartialView(ViewConstants.AddIaasBackBillConfigAsp, model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddIaasBucketConfig(int bucketId = 0)
        {
            // A bucketId of 0, the default when none is given, opens an empty model for a new
            // config; any other id loads the stored one.
            return View(bucketId == 0 ? new IaasBucketConfigModel() : _serviceClient.GetIaasBucketConfig(bucketId, Identity.AccessToken));
        }

        [HttpPost]
        public ActionResult SaveIaasBucketConfig(IaasBucketConfigModel model)
        {
            var isSuccess = 0;
            // An id of 0 marks a new config, so the alert reads Added; any other id makes it read
            // Updated.
            var saveMode = model.IaasBucketConfigId == 0 ? ActivityMode.Added : ActivityMode.Updated;
            try
            {
                // Only a ServiceException is caught and logged; isSuccess then stays 0, so the
                // alert below reports failure. Other exceptions propagate.
                isSuccess = _serviceClient.AddIaasBucketConfig(model, IsUserEntity, Identity.AccessToken);
            }
            catch (ServiceException serviceException)
            {
                HcLogger.Error(serviceException.Message, serviceException);
            }

            // Success means the service returned exactly E200. Status is true in both cases.
            var alert = new AlertModel
            {
                IsSuccess = isSuccess == StatusCodes.E200,
                Status = true,
                AlertMessage =
                    isSuccess == StatusCodes.E200
                        ? string.Format(ActivityMessage.ActivitySuccess, MenuResourceHelper.IaasBucketConfig,
                       saveMode)
                        : string.Format(ActivityMessage.ActivityFail, MenuResourceHelper.IaasBucketConfig,
                       saveMode)
            };

            // TempData keeps the alert across the redirect below so the index page can show it.
            TempData[TempDataConstants.Alert] = alert;

            return RedirectToAction(ServerActions.IaasBucketConfigIndex, ControllerConstants.Iaas);

        }

        public ActionResult DeleteBucketConfig(int bucketId)
        {
            int status = 0;
            string provider = "";
            // The stored config is read first because the delete call needs its provider. If it is
            // not found, status stays 0 and the alert reports a failed delete.
            var model = _serviceClient.GetIaasBucketConfig(bucketId, Identity.AccessToken);
            if (model != null)
            {
                provider = model.Provider;
                status = _serviceClient.DeleteBucketConfig(provider, bucketId, Identity.AccessToken);
            }

            // E421 means the bucket config is already in use. In that case the alert uses its own
            // message and the redirect goes to the buckets' usage billing, where its usage is invoiced,
            // instead of the list.
            var isAllowedToDelete = status != StatusCodes.E421;

            // Only 204 counts as a successful delete; on E421 both IsSuccess and Status are false.
            var alert = new AlertModel
            {
                IsSuccess = status.Equals(204),
                Status = isAllowedToDelete,
                AlertMessage = isAllowedToDelete
                    ? (status.Equals(204))
                        ? string.Format(ActivityMessage.ActivitySuccess, MenuResourceHelper.IaasBucketConfig,
                            ActivityMode.Deleted)
                        : string.Format(ActivityMessage.ActivityFail, MenuResourceHelper.IaasBucketConfig,
                            ActivityMode.Deleted)
                    : EntityMessages.BucketConfigAlreadyUsed
            };

            TempData[TempDataConstants.Alert] = alert;
            return isAllowedToDelete
                ? RedirectToAction(ServerActions.IaasBucketConfigIndex, ControllerConstants.Iaas)
                : RedirectToAction("ListAllUsersIaasBucketBillingIndex", ControllerConstants.Iaas);
        }

        #endregion
        #region IaasBucketBilling

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListAllUsersIaasBucketBillingIndex()
        {
            // Returns the page without a model; ListAllUsersIaasBucketBilling returns the paged
            // billing rows as a partial view.
            return View();
        }
        public PartialViewResult ListAllUsersIaasBucketBilling(IaasBucketBillingSearchModel iaasBucketBillingSearch)
        {
            AppPagination pagination = new AppPagination();
            SetPaginationValues(pagination);
            var model = new ListIaasBucketBillingViewModel()
            {
                IaasBucketBillingListModel = _serviceClient.GetIaasBucketBilling(iaasBucketBillingSearch, pagination, Identity.AccessToken)
            };
            return PartialView(ViewConstants.ListIaasBucketBillingAsp, model);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListUserBucketBillingIndex(string ownername, string username,string billingstartdate,string billingenddate)
        {
           // Copies the query values into a search model kept in ViewBag. The username fills
           // CloudUsernames, and the dates stay strings, exactly as received.
           var  iaasBucketBillingSearch = new IaasBucketBillingSearchModel
            {
                BillingStartDate =billingstartdate,
                BillingEndDate = billingenddate,
                OwnerName = ownername,
                CloudUsernames = username
            };
            ViewBag.IaasBucketBillingSearch = iaasBucketBillingSearch;
            return View();
        }
        /// <summary>
        /// Same service call and partial view as ListAllUsersIaasBucketBilling; only the posted
        /// search model differs.
        /// </summary>
        public PartialViewResult ListUserBucketBilling(IaasBucketBillingSearchModel iaasBucketBillingSearch)
        {
            AppPagination pagination = new AppPagination();
            SetPaginationValues(pagination);
            var model = new ListIaasBucketBillingViewModel()
            {
                IaasBucketBillingListModel = _serviceClient.GetIaasBucketBilling(iaasBucketBillingSearch, pagination, Identity.AccessToken)
            };
            return PartialView(ViewConstants.ListIaasBucketBillingAsp, model);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListVmBillingDetailIndex(string vmname,string username, string ownername, string billingstartdate,string billingenddate,string totalprice)
        {
            // Like ListUserBucketBillingIndex, but the search model also carries the VM name and
            // the total price, as received.
            var iaasBucketBillingSearch = new IaasBucketBillingSearchModel
            {
                BillingStartDate = billingstartdate,
                BillingEndDate = billingenddate,
                OwnerName = ownername,
                CloudUsernames = username,
                VmName = vmname,
                TotalPrice = totalprice
            };
            ViewBag.IaasBucketBillingSearch = iaasBucketBillingSearch;
            return View();
        }
        /// <summary>
        /// Same body as ListAllUsersIaasBucketBilling and ListUserBucketBilling.
        /// </summary>
        public PartialViewResult ListVmBillingDetail(IaasBucketBillingSearchModel iaasBucketBillingSearch)
        {
            AppPagination pagination = new AppPagination();
            SetPaginationValues(pagination);
            var model = new ListIaasBucketBillingViewModel()
            {
                IaasBucketBillingListModel = _serviceClient.GetIaasBucketBilling(iaasBucketBillingSearch, pagination, Identity.AccessToken)
            };
            return PartialView(ViewConstants.ListIaasBucketBillingAsp, model);
        }

        #endregion
        #region IaasInvoices

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ListGenerateManualInvoice(string ownername,string username, string billingstartdate, string billingenddate, int marginrate = 0)
        {
            // Builds the manual invoice form for one owner, cloud user and billing period. It
            // loads the matching billing rows, spreads a margin over each row in proportion to
            // that row's share of the period's usage, and sums the results into AdminMargin.
            var iaasInvoiceModel = new IaasInvoiceModel();
            var iaasBucketBillingSearch = new IaasBucketBillingSearchModel
            {
                BillingStartDate = billingstartdate,
                BillingEndDate = billingenddate,
                OwnerName = ownername,
                CloudUsernames = username
            };

            // A new AppPagination is passed without SetPaginationValues, unlike the list actions
            // above.
            iaasInvoiceModel.IaasBucketBillingListViewModel = new ListIaasBucketBillingViewModel()
            {
                IaasBucketBillingListModel = _serviceClient.GetIaasBucketBilling(iaasBucketBillingSearch, new AppPagination(), Identity.AccessToken)
            };

            // Only the first positive Margin in the list is used, and it is applied to every row.
            // If no row has a positive margin, the margin rate the page asks for is used (0: all computed prices are 0).
            var margin = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Where(m => m.Margin > 0).Select(d => d.Margin).FirstOrDefault();
            margin = margin > 0 ? margin : marginrate;
            // The cast to int drops any fraction only in the stored MarginRate; the prices below
            // use margin itself.
            iaasInvoiceModel.MarginRate = (int)margin;
            // Column totals over all rows of the period are converted to decimal, so the share
            // divisions below are decimal divisions.
            var TotalCpuLanderdComputingPrice = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Sum(e => Convert.ToDecimal(e.CpuPrice));
            var TotalMemoryLanderdComputingPrice = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Sum(e => Convert.ToDecimal(e.MemoryPrice));
            var TotalStorageLanderdComputingPrice = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Sum(e => Convert.ToDecimal(e.StoragePrice));
            var TotalSnapShotLanderdComputingPrice = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Sum(e => Convert.ToDecimal(e.SnapShotPrice));
            // A resource without usage in the period has no share: its total stands at 1, so its rows' 0 divides to 0.
            TotalCpuLanderdComputingPrice = TotalCpuLanderdComputingPrice == 0 ? 1 : TotalCpuLanderdComputingPrice;
            TotalMemoryLanderdComputingPrice = TotalMemoryLanderdComputingPrice == 0 ? 1 : TotalMemoryLanderdComputingPrice;
            TotalStorageLanderdComputingPrice = TotalStorageLanderdComputingPrice == 0 ? 1 : TotalStorageLanderdComputingPrice;
            TotalSnapShotLanderdComputingPrice = TotalSnapShotLanderdComputingPrice == 0 ? 1 : TotalSnapShotLanderdComputingPrice;

            // Each row's share is its price divided by the column total for the whole period,
            // times 100. For example, with CPU prices 2 and 6 (total 8), the shares come out as 25
            // and 75. The shares of a column add up to 100 across the rows. When margin is zero,
            // every percentage and Price is set to 0 and no division is done.
            iaasInvoiceModel.ManualInvoiceList = iaasInvoiceModel.IaasBucketBillingListViewModel.IaasBucketBillingListModel.Select(item => new ManualInvoiceDetailDto {
                CpuCost = item.CpuPrice,
                LanderdComputingCost = item.CpuPrice + item.MemoryPrice + item.StoragePrice,
                LanderdComputing = margin != 0 ? ((item.CpuPrice / TotalCpuLanderdComputingPrice) * 100) : 0,
                MemoryCost = item.MemoryPrice,
                Memory = margin!=0? ((item.MemoryPrice / TotalMemoryLanderdComputingPrice) * 100) : 0,
                StorageCost = item.StoragePrice,
                LanderdStorageCost = item.StoragePrice + item.SnapShotPrice,
                Storage = margin != 0 ? ((item.StoragePrice / TotalStorageLanderdComputingPrice) * 100) : 0,
                SnapShotCost = item.SnapShotPrice,
                Snapshot = margin != 0 ? ((item.SnapShotPrice / TotalSnapShotLanderdComputingPrice) * 100) : 0,
                BillingDate = Convert.ToDateTime(item.BillingDate),
                Price = margin != 0 ? ((((item.CpuPrice / TotalCpuLanderdComputingPrice) * 100) + ((item.MemoryPrice / TotalMemoryLanderdComputingPrice) * 100) + ((item.StoragePrice / TotalStorageLanderdComputingPrice) * 100) + ((item.SnapShotPrice / TotalSnapShotLanderdComputingPrice) * 100)) * Convert.ToDecimal(margin)) : 0
            }).ToList();
            
            
            // AdminMargin adds up every row's Price. Each Price is the row's four shares summed
            // and multiplied by margin; for example, shares of 25, 40, 10 and 0 with a margin of 2
            // give (25+40+10+0)×2 = 150. Each column's shares total 100, or 0 for a column with no
            // usage, to within decimal rounding. AdminMargin therefore comes to 100 × margin × the
            // number of columns with usage, for example 800 for a margin of 2 with usage in all
            // four.
            iaasInvoiceModel.AdminMargin =iaasInvoiceModel.ManualInvoiceList.Sum(e=>e.Price);

            // Besides the raw costs, each row also carries two sums: LanderdComputingCost is CPU +
            // memory + storage without snapshot, and LanderdStorageCost is storage + snapshot.
            return View(iaasInvoiceModel);
        }

        /// <summary>
        /// Turns the posted manual invoice form into an invoice. It rebuilds the invoice header
        /// with commission details and builds one item per posted row from per-date form fields and
        /// tax lookups. It then sends the first item to the invoice service and redirects back with
        /// an alert.
        /// </summary>
        public ActionResult IaasManualInvoice(IaasInvoiceModel iaasInvoiceModel)
        {
            // The service id is the MenuItemId of the first Services-type sub-menu found across
            // the main menu groups. Groups without one yield null, which is filtered out, and the
            // id is 0 if no group has one.
            var serviceList = Identity.MainMenu.Select(menuItem => menuItem.Menus.FirstOrDefault(item => item.MenuType == MenuResourceHelper.Services)).ToList();
            var menuItemModels = serviceList as IList<MenuItemModel> ?? serviceList.ToList();
            var serviceId = menuItemModels.Where(item => item != null).Select(item => item.MenuItemId).FirstOrDefault();
            // The header is rebuilt from the posted InvoiceDto, with dates converted to DateTime,
            // ServiceId set from the menu and OrderId set to 0. Its commission rates are fetched
            // for that service id.
            iaasInvoiceModel.InvoiceDto = new CreateInvoiceDto
            {
                CommissionDetails = _invoiceServiceClient
                    .GetCommissionDetails(serviceId)
                    .Select(item =>
                    new CommissionDetailsDto
                    {
                        CommissionRate = item.CommissionRate,
                        SalesRepresentativeUserId = item.SalesRepresentativeUserId,
                        ServiceCommissionId = item.ServiceCommissionId
                    })
                    .ToList(),
                ContractId = iaasInvoiceModel.InvoiceDto.ContractId,
                DueDate = Convert.ToDateTime(iaasInvoiceModel.InvoiceDto.DueDate),
                InvoiceAmount = iaasInvoiceModel.InvoiceDto.InvoiceAmount,
                InvoiceDate = Convert.ToDateTime(iaasInvoiceModel.InvoiceDto.InvoiceDate),
                InvoiceId = iaasInvoiceModel.InvoiceDto.InvoiceId,
                UserId = iaasInvoiceModel.InvoiceDto.UserId,
                ServiceId = serviceId,
                OrderId =0
            };

            iaasInvoiceModel.InvoiceItems = iaasInvoiceModel.ManualInvoiceList.Select(item =>
            {
                decimal discountPercentage;
                string taxCode;

                // Per-row form fields are named by a prefix plus the billing date's short date
                // string in the current culture, so two rows with the same date read the same
                // fields. A missing or non-numeric discount parses as 0 and gives no discount; for
                // example, a Price of 150 with 10 gives a discount of 15.
                decimal.TryParse(Convert.ToString(Request.Form["DiscountPercentage" + item.BillingDate.Value.ToShortDateString()]), out discountPercentage);
                var discountAmount = discountPercentage <= 0 ? 0 : ((item.Price) * discountPercentage) / 100;
                // A TaxController is created directly and UpdateTaxCost is called as an ordinary
                // method with the row's Price, Hosting (0 when null) and discount. Its out status
                // decides whether the row gets tax data.
                var taxCostController = new TaxController();
                int isSuccessResult;
                var taxPricingDetailsResult = taxCostController.UpdateTaxCost(Convert.ToString(Request.Form["HdnTaxCodes" + item.BillingDate.Value.ToShortDateString()]), item.Price, false, item.Hosting==null?0:item.Hosting.Value, discountPercentage,out isSuccessResult);
                if (isSuccessResult == StatusCodes.E200)
                {
                    taxCode = taxPricingDetailsResult.TaxCode;
                }
                else
                {
                    // A failed tax lookup yields an empty item for that row instead of stopping
                    // the invoice.
                    return new InvoiceItemDto();
                }

                // TotalPrice is the discounted price plus TotalTax percent of that discounted
                // price. A missing ddrlPackage field converts to a PricingDetailId of 0, and a
                // missing UsageIn gives a Quantity of 0.
                return new InvoiceItemDto()
                {
                    CpuCost = item.CpuCost,
                    MemoryCost = item.MemoryCost,
                    Note = Convert.ToString(Request.Form["txtTitle" + item.BillingDate.Value.ToShortDateString()]),
                    PricingDetailId = Convert.ToInt32(Request.Form["ddrlPackage" + item.BillingDate.Value.ToShortDateString()]),
                    Quantity = item.UsageIn != null ? Convert.ToInt32(item.UsageIn) : 0,
                    StorageCost = item.StorageCost,
                    SubscriptionDate = item.BillingDate,
                    UnitPrice = item.Price,
                    BillingCode = taxPricingDetailsResult.BillingDetails.BillingCode,
                    Percentage = discountPercentage,
                    TaxCode = taxCode,
                    TaxId = taxPricingDetailsResult.Tax.TaxId,
                    TaxValue = taxPricingDetailsResult.TotalTax,
                    TotalDiscount = discountAmount,
                    TotalPrice =
                        (item.Price - discountAmount) +
                        (item.Price - discountAmount) * (taxPricingDetailsResult.TotalTax / 100)
                };
            }).ToList();

            var isSuccess = 0;
            // The identity is read again from the session before saving; if it is gone, the user
            // is logged out and no invoice is added.
            Identity = SessionHelper.Get<UserIdentityModel>(BrowserConstants.UserSession);
            if (Identity == null)
                return EnforceLogout();
            iaasInvoiceModel.InvoiceDto.CreatedBy = Identity.UserId;
            iaasInvoiceModel.InvoiceDto.LastUpdatedBy = Identity.UserId;
            // The invoice number is requested for the posted contract before the items are
            // checked, so it is requested even when no item is sent.
            iaasInvoiceModel.InvoiceDto.InvoiceNumber = _invoiceServiceClient.GenerateInvoiceId(iaasInvoiceModel.InvoiceDto.ContractId, Identity.AccessToken);
            var invoiceId = 0;
            string failure = null;
            if (iaasInvoiceModel.InvoiceItems != null && iaasInvoiceModel.InvoiceItems.Any())
            {
                try
                {
                    // Only the first built item is sent, alone in a list, with InvoiceId reset to
                    // 0 and the Admin role. It may be the empty item left by a failed tax lookup.
                    // The InvoiceId in the service's reply decides the alert below.
                    var item = iaasInvoiceModel.InvoiceItems.FirstOrDefault();
                    if (item != null)
                    {
                        item.InvoiceId = 0;
                        invoiceId = _invoiceServiceClient.AddInvoiceItem(new List<InvoiceItemDto>() { item }, iaasInvoiceModel.InvoiceDto, Identity.AccessToken,
RoleCodes.Admin).InvoiceId;
                    }
                }
                catch (ServiceException serviceException)
                {
                    HcLogger.Error(serviceException.Message, serviceException);
                    // On a service failure, the back end's reason is kept for the alert below.
                    isSuccess = serviceException.ErrorCode;
                    failure = serviceException.Message;
                }
            }

            // the page the form is on shows what became of it: the invoice added, or why not
            var alert = new AlertModel
            {
                IsSuccess = invoiceId != 0,
                Status = true,
                AlertMessage = invoiceId != 0 ? "Invoice Added" : failure ?? BRARENEX.Web.Common.Localizer.T("iaas-billing", "InvoiceNotAdded")
            };

            // TempData keeps the alert across the redirect below.
            TempData[TempDataConstants.Alert] = alert;

            // the page the form was posted from: its user, period and margin rate
            return Redirect(Url.Action(ServerActions.ListGenerateManualInvoice, ControllerConstants.Iaas) + Request.Url.Query);
        }

        #endregion
    }
}
