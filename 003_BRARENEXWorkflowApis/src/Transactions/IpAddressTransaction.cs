/*
 * Manages the pool of IP address rows for virtualization servers, opening one UnitOfWorkScope per
 * call to add, soft-delete, list or read an address. Reads and deletes only see rows whose
 * IsDeleted is 0, and a delete sets it to 1, so a removed address drops out of every other method
 * while its row stays. Expected outcomes such as not found or an invalid address come back in the
 * DTO's IsSuccess, HttpStatus and Message fields. ToDto builds the shape both read methods return.
 */
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The addresses of the virtualization servers' pools (public and private), after checking them.
    /// </summary>
    public class IpAddressTransaction : TransactionBase, IIpAddressTransaction
    {
        #region Public methods       
        /// <summary>
        /// Fills in and returns the same DTO it was given. When internalNetworkEnabled is true the
        /// address text is not parsed, so any string can be stored; otherwise it must parse as an
        /// IPv4 or IPv6 address.
        /// </summary>
        public IpAddressDto AddIpAddress(IpAddressDto ipAddressDetails,bool internalNetworkEnabled)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                if (!internalNetworkEnabled && !IPAddress.TryParse(ipAddressDetails.IpAddress, out _))
                {
                    // A parse failure returns before anything is written and reports NotFound,
                    // with the same text in both Message and ErrorDesc.
                    ipAddressDetails.IsSuccess = false;
                    ipAddressDetails.HttpStatus = HttpStatusCode.NotFound;
                    ipAddressDetails.Message = ipAddressDetails.ErrorDesc = Messages.IpAddressNotValid;
                    return ipAddressDetails;
                }
                var ipAddress = new IpAddress();
                ipAddress.IpAddressId = ipAddressDetails.IpAddressId;
                ipAddress.AddedBy = ipAddressDetails.ApiUserId;
                ipAddress.IpTypeId = ipAddressDetails.IpTypeId;
                // Only a null IpType gets the default: a null type with the internal network
                // enabled is stored as Private, while an empty string is stored as it is.
                ipAddress.IpType = ipAddressDetails.IpType ?? (internalNetworkEnabled ? "Private" : "Public");
                ipAddress.IsDeleted = 0;
                ipAddress.IPAddress = ipAddressDetails.IpAddress;
                ipAddress.SubnetMask = ipAddressDetails.SubnetMask;
                ipAddress.Gateway = ipAddressDetails.Gateway;
                ipAddress.PreferredDns = ipAddressDetails.PreferredDns;
                ipAddress.AlternateDns = ipAddressDetails.AlternateDns;
                ipAddress.ServerId = ipAddressDetails.ServerId;
                ipAddress.ServerRoleId = ipAddressDetails.ServerRoleId;
                ipAddress.Pool = ipAddressDetails.Pool;
                unitOfWork.Repository<IpAddress>().Insert(ipAddress);
                unitOfWork.SaveChanges();
                // Copied back after SaveChanges so the caller sees the id and the type the row was
                // saved with, including a defaulted type.
                ipAddressDetails.IpAddressId = ipAddress.IpAddressId;
                ipAddressDetails.IpType = ipAddress.IpType;
                ipAddressDetails.IsSuccess = true;
                ipAddressDetails.HttpStatus = HttpStatusCode.Created;
                ipAddressDetails.StatusCode = HttpStatusCode.Created.ToString();
                ipAddressDetails.Message = Messages.IpAddressAdded;
            }
            return ipAddressDetails;
        }

        /// <summary>
        /// Takes the address out of the pool (the row stays, marked deleted).
        /// </summary>
        public StatusDto DeleteIpAddress(int ipAddressId, int apiUserId)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                var repository = unitOfWork.Repository<IpAddress>();
                // Matching on IsDeleted == 0 means a second delete of the same id finds nothing
                // and reports NotFound instead of touching the row again.
                var ipAddress = repository.FirstOrDefault(x => x.IpAddressId == ipAddressId && x.IsDeleted == 0);
                if (ipAddress == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.IpAddressNotFound, ErrorDesc = Messages.IpAddressNotFound };
                ipAddress.IsDeleted = 1;
                // The deleting user is recorded twice: as text in DeletedBy and as a number in
                // ModifiedBy.
                ipAddress.DeletedBy = apiUserId.ToString();
                ipAddress.ModifiedBy = apiUserId;
                repository.Update(ipAddress);
                unitOfWork.SaveChanges();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = Messages.IpAddressDeleted };
            }
        }

        public IpAddressesDto GetAllIpAddresses(IpAddressSearchDto searchDetails)
        {
            // Called before any of the paging arithmetic below reads CurrentPage and PageSize.
            searchDetails.EnsureValidRange();
            using (var unitOfWork = new UnitOfWorkScope())
            {
                // A filter is skipped when its search value is empty or zero, so an empty search
                // returns every live address. IpType matches ignoring case, and IpAddress matches
                // as a substring, with a null stored address treated as empty text.
                var addresses = unitOfWork.Repository<IpAddress>().Where(x => x.IsDeleted == 0
                        && (string.IsNullOrEmpty(searchDetails.IpType) || string.Equals(x.IpType, searchDetails.IpType, System.StringComparison.OrdinalIgnoreCase))
                        && (searchDetails.ServerId == 0 || x.ServerId == searchDetails.ServerId)
                        && (searchDetails.VirtualMachineId == 0 || x.VirtualMachineId == searchDetails.VirtualMachineId)
                        && (string.IsNullOrEmpty(searchDetails.IpAddress) || (x.IPAddress ?? "").Contains(searchDetails.IpAddress)))
                    .OrderBy(x => x.IpAddressId).ToList();
                // All matches are loaded and counted before paging, so TotalRecords is the full
                // count and paging happens in memory; for example 45 matches with CurrentPage 3
                // and PageSize 20 skip 40 and return the last 5.
                return new IpAddressesDto
                {
                    IsSuccess = true,
                    TotalRecords = addresses.Count,
                    IpAddresses = addresses.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).Select(ToDto).ToList()
                };
            }
        }

        public IpAddressDto GetIpAddressDetails(int ipAddressId)
        {
            using (var unitOfWork = new UnitOfWorkScope())
            {
                // A soft-deleted row is treated like a missing one and gives the NotFound DTO.
                var ipAddress = unitOfWork.Repository<IpAddress>().FirstOrDefault(x => x.IpAddressId == ipAddressId && x.IsDeleted == 0);
                return ipAddress == null
                    ? new IpAddressDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.IpAddressNotFound, ErrorDesc = Messages.IpAddressNotFound }
                    : ToDto(ipAddress);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Marks the result successful but leaves HttpStatus and Message unset. It also carries the
        /// server name, server IP and virtual machine fields, which AddIpAddress never writes.
        /// </summary>
        private static IpAddressDto ToDto(IpAddress ipAddress)
        {
            return new IpAddressDto
            {
                IsSuccess = true,
                IpAddressId = ipAddress.IpAddressId,
                IpAddress = ipAddress.IPAddress,
                IpType = ipAddress.IpType,
                IpTypeId = ipAddress.IpTypeId,
                SubnetMask = ipAddress.SubnetMask,
                Gateway = ipAddress.Gateway,
                PreferredDns = ipAddress.PreferredDns,
                AlternateDns = ipAddress.AlternateDns,
                ServerId = ipAddress.ServerId,
                ServerRoleId = ipAddress.ServerRoleId,
                ServerName = ipAddress.ServerName,
                ServerIP = ipAddress.ServerIP,
                Pool = ipAddress.Pool,
                VirtualMachineId = ipAddress.VirtualMachineId,
                VirtualMachineName = ipAddress.VirtualMachineName,
                IsBlocked = ipAddress.IsBlocked
            };
        }

        #endregion
    }
}
