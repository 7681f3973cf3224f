/*
 * Keeps records of domain transfers to a registrar: it lists them with filters and paging, starts
 * a transfer through a registrar client and stores it, soft-deletes it, and refreshes its status
 * from the registrar. Registrar clients come from DomainRegistrationFactory, built from the
 * registrant's name and the user's settings for that registrar, which
 * GetDomainRegistrationSettings reads. Each method opens its own UnitOfWorkScope, and changes are
 * saved only when Commit is called. Deleted rows stay in the table with IsDeleted set, and every
 * query here skips them.
 */
using BRARENEX.Common.Helpers;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration;
using System.Web;
using BRARENEX.Common.Hooks;
using BRARENEX.Common.Hooks.Interfaces;
using AutoMapper;
using Autofac;
using NLog;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class TransferedDomainTransaction : TransactionBase, ITransferedDomainTransaction
    {
        IEndpointsTransaction endpoints;

        public IEndpointsTransaction Endpoints
        {
            get
            {
                return endpoints;
            }
            set
            {
                endpoints = value;
            }
        }



        /// <summary>
        /// The user's account with the registrar (domainId: the registrar's id): its login, password
        /// and test flag from the account's settings.
        /// </summary>
        private DomainRegistrationSettingsDto GetDomainRegistrationSettings(int domainId, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Settings are stored as name/value rows. If two undeleted rows for the same
                // registrar and user share a VariableName, ToDictionary throws ArgumentException.
                var values = scope.Repository<DomainRegistrantConfiguration>()
                    .Where(c => c.DomainRegId == domainId && c.UserId == userId && !c.IsDelete)
                    .ToDictionary(c => c.VariableName, c => c.VariableValue);
                // A missing setting yields null. For example, with no IsTest row, IsTest is null
                // and AddTransferedDomain later stores IsTest as false.
                string Value(string name) => values.TryGetValue(name, out var value) ? value : null;
                return new DomainRegistrationSettingsDto
                {
                    AccountLoginId = Value("AccountLoginId"),
                    AccountPassword = Value("AccountPassword"),
                    IsTest = Value("IsTest")
                };
            }
        }

        /// <summary>
        /// The lookup uses the registrar id alone. userId is only copied into the returned DTO.
        /// Returns null when no registrant has that id.
        /// </summary>
        private DomainRegistrantDto GetDomaniRegistrantDetails(int domainId, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var registrant = scope.Repository<DomainRegistrants>().GetById(domainId);
                return registrant == null ? null : new DomainRegistrantDto
                {
                    DomainRegId = registrant.DomainRegId,
                    UserId = userId,
                    RegistrantName = registrant.RegistrantName,
                    Configured = registrant.Configured,
                    Activated = registrant.Activated
                };
            }
        }

        /// <summary>
        /// Maps a stored transfer row to its DTO and sets IsSuccess to true, because only rows that
        /// were found or saved reach this method.
        /// </summary>
        private static TransferedDomainDto ToDto(TransferedDomains domain)
        {
            return new TransferedDomainDto
            {
                TransferId = domain.TransferId,
                RegistrantId = domain.RegistrantId,
                TransferOrderId = domain.TransferOrderId,
                TransferOrderDate = domain.TransferOrderDate,
                TransferPrice = domain.TransferPrice,
                Status = domain.Status,
                UseHostSettings = domain.UseHostSettings,
                DomainName = domain.DomainName,
                RegistrantName = domain.RegistrantName,
                UserId = domain.UserId,
                UserName = domain.UserName,
                IsTest = domain.IsTest,
                IsSuccess = true
            };
        }


        /// <summary>
        /// GetAllTransferedDomains
        /// </summary>
        /// <returns></returns>
        public TransferedDomainsDto GetAllTransferedDomains(TransferedDomainSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A UserId or DomainRegId of 0 means that field is not filtered. The newest
                // transfers (highest TransferId) come first. The whole filtered list is loaded
                // before paging.
                var domains = scope.Repository<TransferedDomains>().AsQueryable()
                    .Where(d => !d.IsDeleted && (searchDto.UserId == 0 || d.UserId == searchDto.UserId)
                                && (searchDto.DomainRegId == 0 || d.RegistrantId == searchDto.DomainRegId))
                    .OrderByDescending(d => d.TransferId).ToList();
                // CurrentPage and PageSize are used only after EnsureValidRange has run. For
                // example, page 3 with size 10 skips 20 rows and returns rows 21–30. TotalRecords
                // still counts every matching row.
                searchDto.EnsureValidRange();
                return new TransferedDomainsDto
                {
                    TotalRecords = domains.Count,
                    TransferedDomains = domains.Skip((searchDto.CurrentPage - 1) * searchDto.PageSize).Take(searchDto.PageSize).Select(ToDto).ToList()
                };
            }
        }

        /// <summary>
        /// inserts new transfered domain
        /// </summary>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        public TransferedDomainDto AddTransferedDomain(TransferedDomainDto inputDto)
        {
            // Without a known registrant, the error is returned on the caller's own DTO and the
            // registrar is never contacted.
            var registrant = GetDomaniRegistrantDetails(inputDto.RegistrantId, inputDto.UserId);
            if (registrant == null)
            {
                inputDto.IsSuccess = false;
                inputDto.ErrorDesc = CommonConstants.DomainRegistrantNotFound;
                return inputDto;
            }
            var settings = GetDomainRegistrationSettings(inputDto.RegistrantId, inputDto.UserId);
            // Splits at the first dot, so "example.co.uk" becomes name "example" and top-level
            // domain "co.uk". A name with no dot is sent whole with an empty top-level domain.
            int dot = (inputDto.DomainName ?? string.Empty).IndexOf('.');
            // The EPPKey is sent as the transfer's AuthInfo, along with both name servers.
            var order = DomainRegistrationFactory.Create(registrant.RegistrantName, settings).TransferDomain(new DomainDto
            {
                DomainName = dot < 0 ? inputDto.DomainName : inputDto.DomainName.Substring(0, dot),
                TopLevelDomain = dot < 0 ? string.Empty : inputDto.DomainName.Substring(dot + 1),
                AuthInfo = inputDto.EPPKey,
                PNameServer = inputDto.PNameServer,
                SNameServer = inputDto.SNameServer
            });
            // If the registrar rejects the order, nothing is stored and its error text goes back
            // on the input DTO.
            if (!order.IsSuccess)
            {
                inputDto.IsSuccess = false;
                inputDto.ErrorDesc = order.ErrorDesc;
                return inputDto;
            }
            using (var scope = new UnitOfWorkScope())
            {
                // The full domain name is stored, not the split parts. The order date is UTC text
                // in a fixed format. IsTest is true only when the setting is exactly "1".
                var domain = scope.Repository<TransferedDomains>().Insert(new TransferedDomains
                {
                    RegistrantId = inputDto.RegistrantId,
                    TransferOrderId = order.TransferOrderId,
                    TransferOrderDate = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"),
                    TransferPrice = inputDto.TransferPrice,
                    Status = order.Status,
                    UseHostSettings = inputDto.UseHostSettings,
                    DomainName = inputDto.DomainName,
                    RegistrantName = registrant.RegistrantName,
                    UserId = inputDto.UserId,
                    UserName = inputDto.UserName,
                    IsTest = settings.IsTest == "1",
                    AddedBy = inputDto.ApiUserId
                });
                // The new row is saved only here. The DTO returned is built from the inserted
                // entity, not from the input.
                scope.Commit();
                return ToDto(domain);
            }
        }

        /// <summary>
        /// Soft delete: the row is kept and marked deleted, with the deleting API user recorded. A
        /// missing or already deleted transfer returns NotFound.
        /// </summary>
        public StatusDto DeleteTransferedDomain(int transferId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domain = scope.Repository<TransferedDomains>().FirstOrDefault(d => d.TransferId == transferId && !d.IsDeleted);
                if (domain == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorDesc = ValidationMessages.NotFound };
                }
                domain.IsDeleted = true;
                domain.DeletedBy = apiUserId;
                scope.Repository<TransferedDomains>().Update(domain);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// The transfer with its status as the registrar tells it now.
        /// </summary>
        public TransferedDomainDto GetTransferedDomainDetails(int domainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // domainId here is matched against TransferId, not the registrar id used by the
                // private helpers.
                var domain = scope.Repository<TransferedDomains>().FirstOrDefault(d => d.TransferId == domainId && !d.IsDeleted);
                if (domain == null)
                {
                    // Returns null instead of an error DTO, so callers must check for null.
                    return null;
                }
                // Asks the registrar for the status of the stored transfer order, using the
                // current settings of the transfer's registrar and user.
                var status = DomainRegistrationFactory.Create(domain.RegistrantName, GetDomainRegistrationSettings(domain.RegistrantId, domain.UserId)).GetOrderStatus(new DomainDto { OrderId = domain.TransferOrderId });
                // A null status keeps the stored one. The row is written and committed only when
                // the status has actually changed.
                if (status != null && status != domain.Status)
                {
                    domain.Status = status;
                    scope.Repository<TransferedDomains>().Update(domain);
                    scope.Commit();
                }
                return ToDto(domain);
            }
        }

    }
}
