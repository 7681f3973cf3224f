using System.Configuration;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.DisplayObjects;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CloudVirtualization;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// What the cloud machine pages do around provisioning: the session's cached quota, active state
    /// and machine to be made, snapshots from the control widget, transfers and their notifications.
    /// </summary>
    public class ProvisionCloudServerHandler
    {
        #region fields
        private const string QuotaKey = "CloudUserQuota";
        private const string ProvisionKey = "CloudProvisionModel";
        private readonly ControllerBase _controller;
        #endregion

        public ProvisionCloudServerHandler(ControllerBase controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// The title of the link to the pending transfers.
        /// </summary>
        public string TransferPendingActionTitle => Resources.Views.Notification.Notification.TransferPendingActions;

        #region Session

        /// <summary>
        /// A machine was made with its extras (backup, disk, network card discounts): the user's
        /// cached quota is read anew, and the order's discounts kept for its summary.
        /// </summary>
        public void UpdateUserQuotaOnCreation(decimal vmBackup, decimal vmDisk, decimal extraNic, int extraIp)
        {
            UpdateQuota();
            _controller.TempData["CloudOrderDiscounts"] = new[] { vmBackup, vmDisk, extraNic, extraIp };
        }

        /// <summary>
        /// The user's cached quota is read anew on the next page.
        /// </summary>
        public static void UpdateQuota()
        {
            HttpContext.Current?.Session?.Remove(QuotaKey);
        }

        /// <summary>
        /// The active state (selected provider) is read anew on the next page.
        /// </summary>
        public void UpdateActiveState()
        {
            SessionActiveState.Reset();
        }

        /// <summary>
        /// Forgets the machine being set up.
        /// </summary>
        public void ClearCloudProvisionSession()
        {
            HttpContext.Current?.Session?.Remove(ProvisionKey);
        }

        #endregion

        #region Settings and actions

        /// <summary>
        /// A setting of the panel (appSettings) by key; null when it is not set.
        /// </summary>
        public CloudSettingModel GetSettingValues(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            return value == null ? null : new CloudSettingModel { KeyName = key, Value = value };
        }

        /// <summary>
        /// Takes the snapshot the control widget asked for, of the widget's machine.
        /// </summary>
        public CloudSnapShotDetailModel TakeCloudVmSnapShot(CloudControlEvent controlEvent)
        {
            var snapShot = controlEvent.SnapShotDetail ?? new CloudSnapShotDetailModel();
            snapShot.VirtualMachineId = controlEvent.EmbeddedId;
            return new AmazonVmServiceClient().TakeAmazonSnapShot(snapShot);
        }

        /// <summary>
        /// Asks the back end to transfer the source machine to the target's template; null when refused.
        /// </summary>
        public CloudVmAddUpdateResultModel TransferAndCloneAmazonCloudVirtualMachine(TransferCloudVmModel model)
        {
            var client = new TransferClient();
            return client.Transfer(model);
        }

        /// <summary>
        /// The notification text of a machine's action.
        /// </summary>
        public string GetNotificationBody(string format, string displayName)
        {
            return string.Format(format, displayName);
        }

        /// <summary>
        /// The title bar of the page uploading a machine's key pair file.
        /// </summary>
        public void CretaeAmazonPemFileDetailPageBreadCrumbs(UrlHelper url, string breadCrumb)
        {
            _controller.ViewBag.TitleHtmlBreadCrumbs = BreadCrumbs.Create(breadCrumb, string.Empty, breadCrumb, string.Empty,
                string.Format("<a href='{0}'/>", url.Action("Index", "AmazonVm")));
        }

        #endregion

        /// <summary>
        /// The back end's transfer route (amazon/virtual-machines/{id}/transfer).
        /// </summary>
        private class TransferClient : ServiceClientBase
        {
            public CloudVmAddUpdateResultModel Transfer(TransferCloudVmModel model)
            {
                var url = new HcUriBuilder(APIUrl, Resources.Controllers.AmazonVirtualMachineController.AmazonVirtualMachineAction)
                    .AddParameter("virtualMachineId", model.VirtualMachineId).AddParameter("action", "transfer");
                var result = SendStatus<CloudVmAddUpdateResultModel>(HttpMethod.Put, url, new
                {
                    model.VirtualMachineId,
                    model.OwnerId,
                    OsTemplateId = model.TargetVirtualMachine?.OsTemplateId ?? 0,
                    model.UserName,
                    model.AddForMe
                });
                return result.IsSuccess ? result : null;
            }
        }
    }

    /// <summary>
    /// A setting of the panel: its key and value.
    /// </summary>
    public class CloudSettingModel
    {
        public string KeyName { get; set; }
        public string Value { get; set; }
    }
}
