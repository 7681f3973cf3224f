using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The public folders of Office 365 organizations (Exchange Online): a folder is a row of exchangepublicfolder
    /// marked IsO365PublicFolder, made, mail-enabled or -disabled in the organization's tenant through the Office 365
    /// endpoint of its role. The folder's own settings, senders, addresses and permissions are those of the Exchange
    /// public folder transaction it extends; the routes' forms answer the status code their route sends.
    /// </summary>
    public class Office365PublicFolderTransaction : ExchangePublicFolderTransaction, IOffice365PublicFolderTransaction
    {
        #region Routes

        public PublicFolderResultDto GetAllPublicFolders(ExchangePublicFolderSearchDto searchDto)
        {
            var folders = GetAllExchangePublicFolders(searchDto ?? new ExchangePublicFolderSearchDto());
            return new PublicFolderResultDto { IsSuccess = true, HttpStatusCode = (int)HttpStatusCode.OK, Result = folders, Total = folders.TotalRecords };
        }

        /// <summary>
        /// Makes the folder in the organization's tenant (its name unique in the organization; mail-enabled, an
        /// address in its mail domain, else the tenant's own), then keeps its row: 201 with the folder made.
        /// </summary>
        public PublicFolderResultDto CreatePublicFolder(ExchangePublicFolderDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(input.OrganizationId);
                if (organization == null || !organization.IsO365Organization)
                    return Answer(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
                if (scope.Repository<ExchangePublicFolder>().FirstOrDefault(f => f.OrganizationId == organization.OrganizationId && string.Equals(f.PFName, input.PFName, StringComparison.OrdinalIgnoreCase)) != null)
                    return Answer(HttpStatusCode.BadRequest, Messages.PublicFolderExists);

                var domain = string.IsNullOrEmpty(input.MailDomainName) ? organization.DefaultDomain : input.MailDomainName;
                var folder = new ExchangePFSettingPDto
                {
                    Name = input.PFName,
                    DisplayName = string.IsNullOrEmpty(input.DisplayName) ? input.PFName : input.DisplayName,
                    Path = "\\" + input.PFName,
                    EmailAddress = input.IsMailEnabled ? input.PFName + "@" + domain : null
                };
                var refused = InTenant(organization.OrganizationId, folder, (endpoint, pf) => endpoint.CreatePublicFolder(pf));
                if (refused != null)
                    return refused;

                var row = scope.Repository<ExchangePublicFolder>().Add(new ExchangePublicFolder
                {
                    PFName = folder.Name,
                    DisplayName = folder.DisplayName,
                    EmailID = folder.EmailAddress,
                    IsMailEnabled = input.IsMailEnabled,
                    MailDomainName = input.IsMailEnabled ? domain : null,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = input.OrganizationName ?? organization.SystemName,
                    ServerRoleId = organization.ServerRoleId,
                    PublicFolderType = input.PublicFolderType,
                    OwnerId = organization.OwnerId,
                    AddedBy = InvokedFor,
                    IsO365PublicFolder = true,
                    OrganizationMSOLId = organization.OrganizationMSOLId
                });
                scope.Commit();
                return Answer(HttpStatusCode.Created, new PublicFolderResponseDto
                {
                    ObjectId = row.PublicFolderId, PFName = row.PFName, DisplayName = row.DisplayName, EmailID = row.EmailID, OrganizationId = row.OrganizationId, Identity = folder.Path
                });
            }
        }

        public ExchangePublicFolderDto GetPublicFolderDetails(int publicFolderId)
        {
            return GetExchangePublicFolderDetails(publicFolderId);
        }

        /// <summary>
        /// The folder's row with its identity in Exchange Online (ExchangeDistinguishedName, its path); null when
        /// there is no such folder.
        /// </summary>
        public ExchangePublicFolderDto GetPublicFolderDetailsForDeletion(int publicFolderId)
        {
            var folder = GetExchangePublicFolderDetails(publicFolderId);
            if (folder == null || !folder.IsSuccess)
                return null;
            folder.ExchangeDistinguishedName = "\\" + folder.PFName;
            return folder;
        }

        /// <summary>
        /// Whether the tenant holds the folder: 200 (with its path) when it does, 404 when it has none, 204 when the
        /// tenant could not be asked.
        /// </summary>
        public PublicFolderResultDto GetPublicFolderObjectIdInExchangeOnline(ExchangePublicFolderDto folder)
        {
            try
            {
                (Endpoints ?? new EndpointsTransaction()).GetOffice365PublicFolderSettings(folder.OrganizationId, SettingsOf(folder));
                return Answer(HttpStatusCode.OK, folder.ExchangeDistinguishedName);
            }
            catch (FaultException exception)
            {
                return Answer(HttpStatusCode.NotFound, exception.Message);
            }
            catch (HCException exception)
            {
                return Answer(HttpStatusCode.NoContent, exception.Message);
            }
        }

        public void DeletePublicFoldeFromLocalDb(int publicFolderId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var folder = scope.Repository<ExchangePublicFolder>().GetById(publicFolderId);
                if (folder == null)
                    return;
                scope.Repository<ExchangePublicFolder>().Delete(folder);
                scope.Commit();
            }
        }

        /// <summary>
        /// Mail-enables (with an address in its organization's tenant domain) or mail-disables the folder in the
        /// tenant, then on its row: 200 with the folder.
        /// </summary>
        public PublicFolderResultDto EnableDisablePublicFolder(ExchangePublicFolderEnableDisableDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var row = scope.Repository<ExchangePublicFolder>().GetById(input.PublicFolderId);
                var organization = row == null ? null : scope.Repository<Organization>().GetById(row.OrganizationId);
                if (organization == null)
                    return Answer(HttpStatusCode.NotFound, Messages.PublicFolderNotFound);
                var domain = row.MailDomainName ?? organization.DefaultDomain;
                var folder = new ExchangePFSettingPDto { Name = row.PFName, DisplayName = row.DisplayName, Path = "\\" + row.PFName, EmailAddress = input.IsMailEnabled ? row.PFName + "@" + domain : null };
                var refused = InTenant(row.OrganizationId, folder, (endpoint, pf) => input.IsMailEnabled ? endpoint.MailEnablePublicFolder(pf) : endpoint.MailDisablePublicFolder(pf));
                if (refused != null)
                    return refused;
                row.IsMailEnabled = input.IsMailEnabled;
                row.EmailID = folder.EmailAddress;
                row.MailDomainName = input.IsMailEnabled ? domain : null;
                row.ModifiedBy = InvokedFor;
                scope.Repository<ExchangePublicFolder>().Update(row);
                scope.Commit();
                return Answer(HttpStatusCode.OK, GetExchangePublicFolderDetails(row.PublicFolderId));
            }
        }

        public PublicFolderResultDto UpdateExchangePublicFolderGeneralProperties(ExchangePublicFolderGeneralPropertiesDto input)
        {
            return Answer(UpdatePublicFolderSettings(input));
        }

        public ExchangePublicFolderGeneralPropertiesDto GetPublicFolderGeneralProperties(int publicFolderId)
        {
            return OfFolder(GetPublicFolderSettings(publicFolderId), publicFolderId, (dto, organizationId) => dto.OrganizationId = organizationId);
        }

        public PublicFolderResultDto UpdateExchangePublicFolderAdvancedProperties(ExchangePublicFolderAdvancedPropertiesDto input)
        {
            return Answer(UpdatePublicFolderMailSettings(input));
        }

        public ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderAdvancedProperties(int publicFolderId)
        {
            return OfFolder(GetPublicFolderMailSettings(publicFolderId), publicFolderId, (dto, organizationId) => dto.OrganizationId = organizationId);
        }

        public ExchangePFUsersListDto GetPublicFolderPermissions(int publicFolderId)
        {
            return OfFolder(GetPublicFolderClientPermission(publicFolderId), publicFolderId, (dto, organizationId) => dto.OrganizationId = organizationId);
        }

        public PublicFolderResultDto UpdatePublicFolderPermissions(UpdatePFClientPermission input)
        {
            return Answer(UpdatePublicFolderClientPermission(input));
        }

        public ExchangeRecipientListDto GetAcceptedSenders(ExchangePublicFolderDto folder)
        {
            return GetPublicFolderAcceptedSenders(folder.PublicFolderId);
        }

        public ExchangeRecipientListDto GetRejectedSenders(ExchangePublicFolderDto folder)
        {
            return GetPublicFolderRejectedSenders(folder.PublicFolderId);
        }

        public PublicFolderResultDto AddRecipientEmailAddress(AddRecipientEmailAddressDto input)
        {
            return Answer(AddPublicFolderEmailAddress(input));
        }

        public PublicFolderResultDto DeleteRecipientEmailAddress(DeleteRecipientEmailAddressDto input)
        {
            return Answer(DeletePublicFolderEmailAddress(input));
        }

        public PublicFolderResultDto GetForwardingAddress(int publicFolderId)
        {
            var forwarding = GetPublicFolderForwardingAddresses(publicFolderId);
            return forwarding.IsSuccess ? Answer(HttpStatusCode.OK, forwarding) : Answer(HttpStatusCode.NotFound, forwarding.Message);
        }

        /// <summary>
        /// The forwarding address must be in one of the organization's domains.
        /// </summary>
        public PublicFolderResultDto UpdateForwardingAddress(ExchangePublicFolderForwardingDto input, List<string> domains)
        {
            var address = input.MailboxForwardAddress ?? string.Empty;
            if (address.Contains("@") && !(domains ?? new List<string>()).Any(d => address.EndsWith("@" + d, StringComparison.OrdinalIgnoreCase)))
                return Answer(HttpStatusCode.BadRequest, Messages.Failure);
            return Answer(UpdatePublicFolderForwardingAddresses(input));
        }

        #endregion

        #region Private Members

        private static PublicFolderResultDto Answer(HttpStatusCode code, object result)
        {
            var ok = (int)code < 300;
            return new PublicFolderResultDto { IsSuccess = ok, HttpStatus = code, HttpStatusCode = (int)code, Result = result, Message = ok ? Messages.Success : result as string };
        }

        private static PublicFolderResultDto Answer(StatusDto status)
        {
            return status != null && status.IsSuccess ? Answer(HttpStatusCode.OK, status) : Answer(HttpStatusCode.BadRequest, status?.Message ?? Messages.Failure);
        }

        /// <summary>
        /// The answer with its folder's organization.
        /// </summary>
        private static T OfFolder<T>(T dto, int publicFolderId, Action<T, int> organization) where T : class
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var folder = scope.Repository<ExchangePublicFolder>().GetById(publicFolderId);
                if (dto != null && folder != null)
                    organization(dto, folder.OrganizationId);
                return dto;
            }
        }

        private static ExchangePFSettingPDto SettingsOf(ExchangePublicFolderDto folder)
        {
            return new ExchangePFSettingPDto { Name = folder.PFName, DisplayName = folder.DisplayName, Path = folder.ExchangeDistinguishedName, EmailAddress = folder.EmailID };
        }

        /// <summary>
        /// The change made in the organization's tenant; null when it took it, else its refusal (400).
        /// </summary>
        private PublicFolderResultDto InTenant(int organizationId, ExchangePFSettingPDto folder, Func<BRARENEX.Provisioning.Endpoints.Interfaces.IOffice365Endpoint, ExchangePFSettingPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change)
        {
            try
            {
                (Endpoints ?? new EndpointsTransaction()).ChangeOffice365PublicFolder(organizationId, folder, change);
                return null;
            }
            catch (Exception exception) when (exception is HCException || exception is FaultException)
            {
                return Answer(HttpStatusCode.BadRequest, exception.Message);
            }
        }

        #endregion
    }
}
