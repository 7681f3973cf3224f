/*
 * Manages NAT mappings between an external and an internal address on a server, kept as
 * soft-deletable rows, and copies a fixed file into a per-address folder on a server through shell
 * commands. Add, delete and search each open their own unit of work and map through a shared
 * profile-built mapper that a caller can replace. Delete checks sudo rights on the mapping's
 * server before flagging the row. GetNatExternalIp checks that the address is a single path
 * segment, starts shell commands through EndpointsTransaction and polls their status until one
 * reports completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.NatIpAddress;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Mapper property hides the base one with new, so the calls in this class use the shared
    /// profile mapper unless a caller assigns another.
    /// </summary>
    public class NatIpAddressTransaction : TransactionBase, INatIpAddressTransaction
    {
        /// <summary>
        /// The maps between the NAT mappings and their DTOs.
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.OperationsProfile>()).CreateMapper();

        public NatIpAddressDto AddNatIpAddress(NatIpAddressDto natipAddressDetails)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<NatIpAddress>();
                    var natIpAddressEntity = Mapper.Map<NatIpAddress>(natipAddressDetails);
                    // Creation time is set in UTC and the row starts undeleted, overriding
                    // whatever the DTO mapped.
                    natIpAddressEntity.CreatedDate = DateTimeOffset.UtcNow;
                    natIpAddressEntity.IsDeleted = false;
                    repository.Insert(natIpAddressEntity);
                    unitOfWork.SaveChanges();
                    return Mapper.Map<NatIpAddressDto>(natIpAddressEntity);
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public StatusDto DeleteNatIpAddress(int natIpAddressId, int apiUserId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var authenticationTransaction = new AuthenticationTransaction();
                    var repository = unitOfWork.Repository<NatIpAddress>();
                    var natIpAddress = repository.GetById(natIpAddressId);
                    // The lookup must succeed before the sudo check, since that check uses the
                    // stored row's ServerId.
                    AssertCondition(natIpAddress != null, CommonConstants.NatIpAddressNotFound, CommonConstants.NatIpAddressNotFoundCode);
                    var authenticationStatus = authenticationTransaction.SudoAuthentication(apiUserId, natIpAddress.ServerId);
                    AssertCondition(authenticationStatus, CommonConstants.UnauthorisedApiUser, CommonConstants.UnauthorisedApiUserCode);
                    natIpAddress.IsDeleted = true;
                    repository.Update(natIpAddress);
                    unitOfWork.SaveChanges();
                    // Success is reported through IsSuccess, and null comes back if
                    // HandleException returns.
                    return new StatusDto { IsSuccess = true };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public NatIpAddressesDto GetAllNatIpAddresses(NatIpAddressSearchDto searchDetails)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<NatIpAddress>();
                    // EnsureValidRange is called on the search before CurrentPage and PageSize
                    // feed the paging below.
                    searchDetails.EnsureValidRange();
                    // Each filter is skipped when its search value is unset, meaning a ServerId of
                    // zero or less or a null or empty address. The result is ordered by NatId and
                    // loaded into a list, so paging and counting run in memory.
                    var query = repository.Query()
                        .Where(x => x.IsDeleted == false)
                        .Where(x => searchDetails.ServerId <= 0 || x.ServerId == searchDetails.ServerId)
                        .Where(x => string.IsNullOrEmpty(searchDetails.ExternalIpAddress) || x.ExternalIpAddress == searchDetails.ExternalIpAddress)
                        .Where(x => string.IsNullOrEmpty(searchDetails.InternalIpAddress) || x.InternalIpAddress == searchDetails.InternalIpAddress)
                        .OrderBy(x => x.NatId).ToList();
                    // Page 3 with size 10 skips 20 rows and takes the next 10, and a page beyond
                    // the end yields an empty list.
                    var natIpAddresses = Mapper.Map<IList<NatIpAddressDto>>(query.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize));
                    // each mapping shows its server's name and address
                    foreach (var natIpAddress in natIpAddresses)
                    {
                        // One server is loaded per mapping on the current page, and a missing
                        // server leaves ServerName and ServerIp null.
                        var server = unitOfWork.Repository<Servers>().GetById(natIpAddress.ServerId);
                        natIpAddress.ServerName = server?.Name;
                        natIpAddress.ServerIp = server?.ServerIp;
                    }
                    // TotalRecords counts every filtered row, not just the page returned.
                    return new NatIpAddressesDto
                    {
                        IsSuccess = true,
                        NatIpAddresses = natIpAddresses,
                        TotalRecords = query.Count
                    };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public string GetNatExternalIp(int serverId, string ipAddress)
        {
            try
            {
                // A null address passes this check, while . or .. or any slash, backslash or NUL
                // fails it and ends the method through HandleException.
                AssertCondition(IsSinglePathSegment(ipAddress), CommonConstants.NatIpAddressNotFound, CommonConstants.NatIpAddressNotFoundCode);

                const string folderName = CommonConstants.IpAddressManager;
                const string fileName = "FullTrustIpAddress.lic";

                var endpointsTransaction = new EndpointsTransaction();
                // A first empty command is sent with HcRoot, and its result is replaced below
                // before polling starts.
                var statusCheckShellTask = endpointsTransaction.RunHcShellCommand(serverId, new List<string> { string.Empty }, CommonConstants.Linux, CommonConstants.HcRoot);

                const string ownerRootPath = @"/sites/";

                // The target folder is /sites/, then the IpAddressManager folder name, then the
                // address, each followed by a slash; a null address leaves an empty segment.
                var externalAddres = ownerRootPath + folderName + "/" + ipAddress + "/";
          
                var commandInput = new List<string>();
                // The destination is wrapped in single quotes, and each embedded quote becomes
                // '\'' so the shell closes, escapes and reopens the quoting: a'b becomes 'a'\''b'.
                // A null address becomes an empty name.
                commandInput.Add(string.Format("cp {0} '{1}'", fileName, (ipAddress ?? string.Empty).Replace("'", "'\\''"))); 
                // The copy is issued with the address folder path as the last argument, where the
                // first call passed HcRoot.
                statusCheckShellTask = endpointsTransaction.RunHcShellCommand(serverId, commandInput, CommonConstants.Linux, externalAddres);
                Status taskStatus;
                Status previousStatus = null;
                // Each pass reads the task's Status and compares IsCompleted with the previous
                // pass, and only a change to 1 inspects the result. Any error text becomes an
                // HcException. Empty standard error reissues the copy with HcRoot, and continue
                // then reaches the loop test with the completed status, so the method returns
                // Success without polling the reissued task.
                do
                {
                    taskStatus = (Status)GetProperty(statusCheckShellTask, "Status");
                    if (previousStatus != null)
                    {
                        var previousStatusDetails = (int)GetProperty(previousStatus, "IsCompleted");
                        var presentStatusDetails = (int)GetProperty(taskStatus, "IsCompleted");
                        if ((previousStatusDetails != presentStatusDetails) && (presentStatusDetails == 1))
                        {
                            var taskResult = GetProperty(statusCheckShellTask, "Result");
                            var responseOutput = ((String)GetProperty(taskResult, "StandardOutput")).Trim();
                            var responseError = ((String)GetProperty(taskResult, "StandardError")).Trim();
                            if (string.IsNullOrEmpty(responseError))
                            {
                                statusCheckShellTask = endpointsTransaction.RunHcShellCommand(serverId, commandInput, CommonConstants.Linux, CommonConstants.HcRoot);
                                continue;
                            }
                            throw new HcException(responseError);
                        }
                    }
                    previousStatus = taskStatus;
                }
                while (taskStatus.IsCompleted == 0);
                return CommonConstants.Success;
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        /// <summary>
        /// Null counts as valid here, so the caller builds its path and copy command from an empty
        /// name.
        /// </summary>
        private static bool IsSinglePathSegment(string value)
        {
            if (value == null)
            {
                return true;
            }
            return value != "." && value != ".." && value.IndexOf('/') < 0 && value.IndexOf('\\') < 0 && value.IndexOf('\0') < 0;
        }
    }
}
