using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Services.Domain.Interfaces.NetworkInformation;
using BRARENEX.DAL.Services.Domain.Interfaces.Security;
using BRARENEX.Workflow.Apis.Common.Constants;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Adds a permitted network address, after checking it, and reports the result through a
    /// notification.
    /// </summary>
    public class IpAddressTransaction : TransactionBase, IIpAddressTransaction
    {
        #region Public methods       
        public IpAddressDto AddIpAddress(IpAddressDto ipAddressDetails,bool internalNetworkEnabled)
        {
            var status = new StatusDto();
            using (var unitOfWork = new UnitOfWorkScope<DatabaseEntity>())
            {
                var ipAddressesService = unitOfWork.GetService<IIpAddresssService>();
                var securityService = unitOfWork.GetService<ISecurityService>();
                var apiUser = securityService.GetUserDetails(ipAddressDetails.ApiUserId);
                // When the internal network is enabled the host check is skipped, so any address
                // string is stored as given.
                if (!internalNetworkEnabled && !CommonHelper.ValidateHostAddress(ipAddressDetails.IpAddress))
                {
                    // A failed check is reported as NotFound, not BadRequest, and nothing has been
                    // written yet.
                    throw CreateHttpException(HttpStatusCode.NotFound, ErrorConstants.IpaddressNotValid);
                }                
                var ipAddress = new IpAddress();
                // The caller's id is copied onto the entity and is then replaced by the id read
                // back after SaveChanges.
                ipAddress.Id = ipAddressDetails.IpAddressId;
                ipAddress.CreatedBy = ipAddressDetails.ApiUserId;
                ipAddress.TypeId = ipAddressDetails.TypeId;
                ipAddress.IsDeleted = false;
                ipAddress.Address = ipAddressDetails.IpAddress;
                ipAddressesService.AddIpAddresses(ipAddress);
                unitOfWork.SaveChanges();
                // This is read only after SaveChanges, so the id the store assigned is the one
                // returned to the caller.
                ipAddressDetails.IpAddressId = ipAddress.Id;
                ipAddressDetails.Status = HttpStatusCode.Created.ToString();
                ipAddressDetails.StatusCode = (int)HttpStatusCode.Created;  
                status.Message = SuccessConstants.IpAddressAdded;
                // The notification is sent inside the scope, after the save, so it is only sent
                // once the row has been written.
                SendNotification("IpAddressAdded", status, apiUser);
            }
            return ipAddressDetails;
        }

        #endregion
    }
}
