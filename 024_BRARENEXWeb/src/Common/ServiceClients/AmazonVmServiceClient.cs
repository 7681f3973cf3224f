using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end for virtual machines on Amazon EC2 (routes under amazon/virtual-machines).
    /// </summary>
    public class AmazonVmServiceClient : ServiceClientBase, ICloudProviderServiceClient
    {
        #region Virtual machines

        /// <summary>
        /// The Amazon virtual machines the search finds (the back end's list, one page).
        /// </summary>
        public CloudVirtualMachinesModel GetAmazonVirtualMachines(CloudVirtualMachineSearchModel search)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.ListAmazonVirtualMachines);
            if (!string.IsNullOrEmpty(search.DisplayName)) url.AddParameter("DisplayName", search.DisplayName);
            if (search.ServerId != 0) url.AddParameter("ServerId", search.ServerId);
            if (search.OwnerId != 0) url.AddParameter("OwnerId", search.OwnerId);
            if (search.PageSize != 0) url.AddParameter("PageSize", search.PageSize);
            return SendStatus<CloudVirtualMachinesModel>(HttpMethod.Get, url);
        }

        /// <summary>
        /// One Amazon virtual machine as the back end holds it; null when there is none.
        /// </summary>
        public CloudVirtualMachineModel GetAmazonVirtualMachine(int virtualMachineId)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachine).AddParameter("virtualMachineId", virtualMachineId);
            var vm = SendStatus<CloudVirtualMachineModel>(HttpMethod.Get, url);
            return vm.IsSuccess ? vm : null;
        }

        /// <summary>
        /// The machine with its state, for its detail page: VmId is 0 when there is no such machine.
        /// </summary>
        public CloudVirtualMachineCompleteInformationModel GetCloudVirtualMachineCompleteInformationModel(int virtualMachineId)
        {
            var vm = GetAmazonVirtualMachine(virtualMachineId);
            if (vm == null)
                return new CloudVirtualMachineCompleteInformationModel();
            return new CloudVirtualMachineCompleteInformationModel
            {
                VmId = vm.VirtualMachineId,
                VirtualMachine = vm,
                CurrentPerformedActionModel = new CloudVmPerformedActionModel { StateId = vm.VmStatus }
            };
        }

        /// <summary>
        /// Saves the machine's name and size (the back end renames and resizes the instance).
        /// </summary>
        public CloudVmAddUpdateResultModel UpdateAmazonVmDetail(UpdateCloudVmModel model)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachine).AddParameter("virtualMachineId", model.VirtualMachineId);
            return SendStatus<CloudVmAddUpdateResultModel>(HttpMethod.Put, url, new { DisplayName = model.VmDisplayName, model.OsTemplateId, model.Description });
        }

        /// <summary>
        /// The Amazon machines of a user (or of a server), one page, for a grid.
        /// </summary>
        public CloudVmPagedModel GetUserCloudVirtualMachine(CloudVmMachineFilteredSearchModel model)
        {
            var list = GetAmazonVirtualMachines(new CloudVirtualMachineSearchModel { OwnerId = model.UserId, ServerId = model.ServerId, PageSize = model.PageSize });
            return new CloudVmPagedModel(list.VirtualMachines, model.PageIndex, model.PageSize, list.TotalRecords);
        }

        /// <summary>
        /// The Amazon machines of the user, one page (the user's machine list).
        /// </summary>
        public CloudVmPagedModel GetAmazonCloudVirtualMachineById(CloudVmMachineFilteredSearchModel model)
        {
            return GetUserCloudVirtualMachine(model);
        }

        /// <summary>
        /// The machine's administrator password, decrypted with the key pair's private key (the PEM
        /// file's text); the refusal's reason (AuthFailure where the key is not the machine's) otherwise.
        /// </summary>
        public string GetPasswordByVmId(int virtualMachineId, string pemKey)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachineAction).AddParameter("virtualMachineId", virtualMachineId).AddParameter("action", "fetchpassword");
            var result = SendStatus<FetchCloudMachinePasswordModel>(HttpMethod.Put, url, new FetchCloudMachinePasswordModel { MachineId = virtualMachineId, FileContents = pemKey });
            return result.IsSuccess ? result.Password : result.ErrorDesc ?? result.ErrorCode;
        }

        #endregion

        #region Snapshots

        /// <summary>
        /// The machine's snapshots (images of it).
        /// </summary>
        public IList<CloudSnapShotDetailModel> GetAmazonSnapShotsByVmId(int virtualMachineId)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonSnapShots).AddParameter("virtualMachineId", virtualMachineId);
            return SendStatus<CloudSnapShotsModel>(HttpMethod.Get, url).SnapShotList ?? new List<CloudSnapShotDetailModel>();
        }

        /// <summary>
        /// Takes a snapshot of the machine under the given name.
        /// </summary>
        public CloudSnapShotDetailModel TakeAmazonSnapShot(CloudSnapShotDetailModel snapShot)
        {
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonSnapShots).AddParameter("virtualMachineId", snapShot.VirtualMachineId);
            return SendStatus<CloudSnapShotDetailModel>(HttpMethod.Put, url, snapShot);
        }

        /// <summary>
        /// Applies a snapshot to the machine it was taken of.
        /// </summary>
        public StatusModel ApplySnapShot(int snapShotId)
        {
            var snapShot = GetAmazonSnapShot(snapShotId);
            if (!snapShot.IsSuccess)
                return snapShot;
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonSnapShot).AddParameter("virtualMachineId", snapShot.VirtualMachineId).AddParameter("snapShotId", snapShotId);
            return SendStatus<StatusModel>(HttpMethod.Put, url, snapShot);
        }

        /// <summary>
        /// Deletes a snapshot of a machine.
        /// </summary>
        public StatusModel DeleteAmazonSnapShot(int snapShotId)
        {
            var snapShot = GetAmazonSnapShot(snapShotId);
            if (!snapShot.IsSuccess)
                return snapShot;
            var url = new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonSnapShot).AddParameter("virtualMachineId", snapShot.VirtualMachineId).AddParameter("snapShotId", snapShotId);
            return SendStatus<StatusModel>(HttpMethod.Delete, url);
        }

        private CloudSnapShotDetailModel GetAmazonSnapShot(int snapShotId)
        {
            return SendStatus<CloudSnapShotDetailModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonSnapShotDetail).AddParameter("snapShotId", snapShotId));
        }

        #endregion
    }
}
