using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The public folder calls the public folder transaction wraps in its units of work: a folder is
    /// kept in the exchangepublicfolder table and made on its organization's Exchange server, known
    /// there by its path (\organization\name). A result's StatusId is 200 when the server took the
    /// call, else 400 with the server's reason.
    /// </summary>
    public partial class ExchangeBaseTransaction
    {
        #region Public folders

        protected ExchangePublicFolderDto AddExchangePublicFolder(ExchangePublicFolderDto publicFolderDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(publicFolderDto.OrganizationId);
                if (organization == null)
                {
                    return FolderStatus(publicFolderDto, Refused(Messages.OrganizationNotFound));
                }
                var pdto = new ExchangePFSettingPDto { OrganizationName = organization.SystemName, Name = publicFolderDto.PFName, FolderType = publicFolderDto.PublicFolderType, Path = "\\" + organization.SystemName + "\\" + publicFolderDto.PFName };
                var exchange = ExchangeOf(organization, pdto);
                var status = StatusOf(exchange.CreatePublicFolder(pdto));
                if (!status.IsSuccess)
                {
                    return FolderStatus(publicFolderDto, status);
                }
                // an organization without a mailbox to take the domain of gives its folders its default domain
                publicFolderDto.MailDomainName = string.IsNullOrEmpty(publicFolderDto.MailDomainName) ? organization.DefaultDomain : publicFolderDto.MailDomainName;
                var emailAddress = !string.IsNullOrEmpty(publicFolderDto.EmailID) ? publicFolderDto.EmailID
                    : string.IsNullOrEmpty(publicFolderDto.MailDomainName) ? null : publicFolderDto.PFName + "@" + publicFolderDto.MailDomainName;
                var isMailEnabled = publicFolderDto.IsMailEnabled && emailAddress != null
                    && StatusOf(exchange.MailEnablePublicFolder(new ExchangePFSettingPDto { Path = pdto.Path, EmailAddress = emailAddress })).IsSuccess;
                var folder = new ExchangePublicFolder
                {
                    PFName = publicFolderDto.PFName,
                    DisplayName = publicFolderDto.DisplayName,
                    EmailID = isMailEnabled ? emailAddress : null,
                    IsMailEnabled = isMailEnabled,
                    MailDomainName = publicFolderDto.MailDomainName,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = organization.SystemName,
                    ServerRoleId = organization.ServerRoleId,
                    PublicFolderType = pdto.FolderType,
                    OwnerId = organization.OwnerId,
                    CResourceId = publicFolderDto.CResourceId,
                    AddedBy = publicFolderDto.ApiUserId
                };
                if (publicFolderDto.QuotaWarningThreshold > 0)
                {
                    exchange.UpdatePublicFolderSettings(pdto, new ExchAdvancePropertiesPDto
                    {
                        WarnAt = publicFolderDto.QuotaWarningThreshold,
                        ProhibitSend = publicFolderDto.QuotaSendingProhibited,
                        MailboxSize = publicFolderDto.QuotaReceivingProhibited
                    });
                }
                if (publicFolderDto.ResourceId == Guid.Empty)
                {
                    // A request that names no workflow resource (the panel's): the folder's resource
                    // and the app link it is deleted through are made here.
                    publicFolderDto.ResourceId = Guid.NewGuid();
                    ExchangePublicFolderTransaction.ResourceTransaction.AddUpdateResource(new ExchangePublicFolderTransaction.Resource
                    {
                        ResourceId = publicFolderDto.ResourceId, OrganizationId = organization.OrganizationId, Name = publicFolderDto.PFName, ExternalId = pdto.Path,
                        ResourceTypeId = (int)ExchangePublicFolderTransaction.ResourceType.ExchangePF
                    });
                    ExchangePublicFolderTransaction.ResourceTransaction.AddUpdateResource(new ExchangePublicFolderTransaction.Resource
                    {
                        ResourceId = Guid.NewGuid(), ParentResourceId = publicFolderDto.ResourceId, OrganizationId = organization.OrganizationId, Name = publicFolderDto.PFName,
                        ExternalId = pdto.Path, ResourceTypeId = (int)ExchangePublicFolderTransaction.ResourceType.ExchangePF
                    });
                }
                folder.ResourceId = publicFolderDto.ResourceId;
                scope.Repository<ExchangePublicFolder>().Add(folder);
                scope.Commit();
                var added = ToDto(folder);
                added.ExternalRecordId = pdto.Path;
                return FolderStatus(added, status);
            }
        }

        protected ExchangePublicFoldersDto GetAllExchangePublicFolders(ExchangePublicFolderSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var folders = scope.Repository<ExchangePublicFolder>()
                    .Where(f => (searchDetails.OrganizationId == 0 || f.OrganizationId == searchDetails.OrganizationId) && (searchDetails.OwnerId == 0 || f.OwnerId == searchDetails.OwnerId))
                    .Where(f => FolderMatches(f.PFName, searchDetails.PFName) && FolderMatches(f.PFName, searchDetails.PublicFolderName)
                                && FolderMatches(f.DisplayName, searchDetails.DisplayName) && FolderMatches(f.EmailID, searchDetails.EmailID))
                    .OrderBy(f => f.PFName)
                    .ToList();
                return new ExchangePublicFoldersDto
                {
                    IsSuccess = true,
                    TotalRecords = folders.Count,
                    PFList = Page(folders, searchDetails).Select(ToDto).ToList()
                };
            }
        }

        protected ExchangePublicFolderDto GetExchangePublicFolderDetails(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangePublicFolderDto { PublicFolderId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var details = ToDto(folder);
            details.IsSuccess = true;
            return details;
        }

        protected ExchangeRecipientListDto GetPublicFolderAcceptedSenders(int publicFolderId)
        {
            return Senders(publicFolderId, (exchange, pdto) => exchange.GetPublicFolderAcceptedSenders(pdto));
        }

        protected StatusDto AddPublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.PublicFolderId, (exchange, pdto) => exchange.AddPublicFolderAcceptedSenders(pdto, RecipientsOf(publicFolderDet)));
        }

        protected StatusDto RemovePublicFolderAcceptedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.PublicFolderId, (exchange, pdto) => exchange.RemovePublicFolderAcceptedSenders(pdto, RecipientsOf(publicFolderDet)));
        }

        protected ExchangeRecipientListDto GetPublicFolderRejectedSenders(int publicFolderId)
        {
            return Senders(publicFolderId, (exchange, pdto) => exchange.GetPublicFolderRejectedSenders(pdto));
        }

        protected StatusDto AddPublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.PublicFolderId, (exchange, pdto) => exchange.AddPublicFolderRejectedSenders(pdto, RecipientsOf(publicFolderDet)));
        }

        protected StatusDto RemovePublicFolderRejectedSenders(ExchangeRecipientListDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.PublicFolderId, (exchange, pdto) => exchange.RemovePublicFolderRejectedSenders(pdto, RecipientsOf(publicFolderDet)));
        }

        protected RecipientEmailAddressesDto GetPublicFolderEmailAddresses(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new RecipientEmailAddressesDto { RecipientId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            var addresses = exchange.GetPublicFolderEmailAddresses(pdto) ?? new EmailAddressListPDto();
            return new RecipientEmailAddressesDto
            {
                IsSuccess = true,
                RecipientId = publicFolderId,
                EmailAddresses = (addresses.EmailAddresses ?? new List<string>())
                    .Select(a => new RecipientEmailAddressDto { EmailAddress = a, IsPrimary = string.Equals(a, addresses.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase) })
                    .ToList()
            };
        }

        protected StatusDto AddPublicFolderEmailAddress(AddRecipientEmailAddressDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.RecipientId, (exchange, pdto) =>
            {
                pdto.EmailAddress = publicFolderDet.EmailAddress;
                return exchange.AddPublicFolderEmailAddress(pdto);
            });
        }

        protected StatusDto DeletePublicFolderEmailAddress(DeleteRecipientEmailAddressDto publicFolderDet)
        {
            return OnFolder(publicFolderDet.RecipientId, (exchange, pdto) =>
            {
                pdto.EmailAddress = publicFolderDet.EmailAddress;
                return exchange.DeletePublicFolderEmailAddress(pdto);
            });
        }

        protected ExchangePFUsersListDto GetPublicFolderClientPermission(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangePFUsersListDto(), Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            var users = (exchange.GetPublicFolderClientPermission(pdto)?.Users ?? new Dictionary<string, string>())
                .Select(u => new ExchangePFUserDto { PublicFolderId = publicFolderId, UserName = u.Key, DisplayName = u.Key, Permission = u.Value })
                .ToList();
            return new ExchangePFUsersListDto { IsSuccess = true, TotalCount = users.Count.ToString(), PFUsersList = users };
        }

        /// <summary>
        /// The right of the client named by its address, or of the Default user when the change is
        /// for all users.
        /// </summary>
        protected StatusDto UpdatePublicFolderClientPermission(UpdatePFClientPermission publicFolderDet)
        {
            return OnFolder(publicFolderDet.PublicFolderId, (exchange, pdto) =>
            {
                pdto.UserName = publicFolderDet.DoForAllUsers ? "Default" : publicFolderDet.ClientEmailAddress;
                pdto.AccessRights = publicFolderDet.NewAccessRight;
                return exchange.UpdatePublicFolderClientPermission(pdto);
            });
        }

        protected StatusDto UpdatePublicFolderSettings(ExchangePublicFolderGeneralPropertiesDto publicFolderProp)
        {
            return OnFolder(publicFolderProp.PublicFolderId, (exchange, pdto) =>
            {
                var properties = exchange.GetPublicFolderSettings(pdto) ?? new ExchAdvancePropertiesPDto();
                properties.ProhibitSend = publicFolderProp.ProhibitSend;
                properties.WarnAt = publicFolderProp.WarnAt;
                properties.MaxIncomingMsgSize = publicFolderProp.MaxItemSize;
                properties.RetentionDays = publicFolderProp.RetentionDays;
                properties.AgeLimit = publicFolderProp.AgeLimitsDays;
                properties.MailboxSize = publicFolderProp.ProhibitSend;
                return exchange.UpdatePublicFolderSettings(pdto, properties);
            });
        }

        protected ExchangePublicFolderGeneralPropertiesDto GetPublicFolderSettings(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangePublicFolderGeneralPropertiesDto { PublicFolderId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            var properties = exchange.GetPublicFolderSettings(pdto) ?? new ExchAdvancePropertiesPDto();
            return new ExchangePublicFolderGeneralPropertiesDto
            {
                IsSuccess = true,
                PublicFolderId = publicFolderId,
                ProhibitSend = properties.ProhibitSend,
                WarnAt = properties.WarnAt,
                MaxItemSize = properties.MaxIncomingMsgSize,
                RetentionDays = properties.RetentionDays,
                AgeLimitsDays = properties.AgeLimit,
                CResourceId = folder.CResourceId
            };
        }

        /// <summary>
        /// The message limits and address-book visibility go to the server; the display name is
        /// kept in the folder's row.
        /// </summary>
        protected StatusDto UpdatePublicFolderMailSettings(ExchangePublicFolderAdvancedPropertiesDto publicFolderProp)
        {
            var status = OnFolder(publicFolderProp.PublicFolderId, (exchange, pdto) =>
            {
                var properties = exchange.GetPublicFolderMailSettings(pdto) ?? new ExchAdvancePropertiesPDto();
                properties.MaxIncomingMsgSize = publicFolderProp.MaxIncomingMsgSize;
                properties.MaxOutgoingMsgSize = publicFolderProp.MaxOutgoingMsgSize;
                properties.HideFromAddressBook = publicFolderProp.HideFromAddressBook;
                return exchange.UpdatePublicFolderMailSettings(pdto, properties);
            });
            if (status.IsSuccess)
            {
                ChangeFolder(publicFolderProp.PublicFolderId, f => f.DisplayName = publicFolderProp.DisplayName);
            }
            return status;
        }

        protected ExchangePublicFolderAdvancedPropertiesDto GetPublicFolderMailSettings(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangePublicFolderAdvancedPropertiesDto { PublicFolderId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            var properties = exchange.GetPublicFolderMailSettings(pdto) ?? new ExchAdvancePropertiesPDto();
            return new ExchangePublicFolderAdvancedPropertiesDto
            {
                IsSuccess = true,
                PublicFolderId = publicFolderId,
                MaxIncomingMsgSize = properties.MaxIncomingMsgSize,
                MaxOutgoingMsgSize = properties.MaxOutgoingMsgSize,
                HideFromAddressBook = properties.HideFromAddressBook,
                DisplayName = folder.DisplayName
            };
        }

        protected ExchangePublicFolderForwardingDto GetPublicFolderForwardingAddresses(int publicFolderId)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangePublicFolderForwardingDto { PublicFolderId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            var forwarding = exchange.GetPublicFolderForwardingAddresses(pdto) ?? new PfForwardingListPDto();
            return new ExchangePublicFolderForwardingDto
            {
                IsSuccess = true,
                PublicFolderId = publicFolderId,
                MailboxForwardAddress = forwarding.ForwardingAddress,
                DeliverToMailboxAndForward = forwarding.DeliverToMailboxAndForward
            };
        }

        protected StatusDto UpdatePublicFolderForwardingAddresses(ExchangePublicFolderForwardingDto publicFolderForwardingDto)
        {
            return OnFolder(publicFolderForwardingDto.PublicFolderId, (exchange, pdto) => exchange.UpdatePublicFolderForwardingAddresses(pdto, new ExchangeMailboxForwardingPDto
            {
                UserPrincipalName = publicFolderForwardingDto.UserIdentity,
                ForwardingAddress = publicFolderForwardingDto.MailboxForwardAddress,
                DeliverToMailboxAndForward = publicFolderForwardingDto.DeliverToMailboxAndForward
            }));
        }

        /// <summary>
        /// The folder takes mail at the address it was given, or at its name in its mail domain.
        /// </summary>
        protected StatusDto MailEnablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto)
        {
            var folder = FolderOf(enableDisableDto.PublicFolderId);
            var emailAddress = folder == null ? null : !string.IsNullOrEmpty(folder.EmailID) ? folder.EmailID : folder.PFName + "@" + folder.MailDomainName;
            var status = OnFolder(enableDisableDto.PublicFolderId, (exchange, pdto) =>
            {
                pdto.EmailAddress = emailAddress;
                return exchange.MailEnablePublicFolder(pdto);
            });
            if (status.IsSuccess)
            {
                ChangeFolder(enableDisableDto.PublicFolderId, f => { f.IsMailEnabled = true; f.EmailID = emailAddress; f.ModifiedBy = enableDisableDto.ModifiedBy; });
            }
            return status;
        }

        protected StatusDto MailDisablePublicFolder(ExchangePublicFolderEnableDisableDto enableDisableDto)
        {
            var status = OnFolder(enableDisableDto.PublicFolderId, (exchange, pdto) => exchange.MailDisablePublicFolder(pdto));
            if (status.IsSuccess)
            {
                ChangeFolder(enableDisableDto.PublicFolderId, f => { f.IsMailEnabled = false; f.ModifiedBy = enableDisableDto.ModifiedBy; });
            }
            return status;
        }

        /// <summary>
        /// Deletes the folder on its server and its row; appLinkResourceId is the resource the
        /// request reached the folder through.
        /// </summary>
        protected StatusDto DeletePublicFolder(ExchangePublicFolderDeleteDto deleteDto, Guid appLinkResourceId)
        {
            var status = OnFolder(deleteDto.PublicFolderId, (exchange, pdto) => exchange.DeletePublicFolder(pdto));
            if (status.IsSuccess)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<ExchangePublicFolder>().Delete(FolderOf(deleteDto.PublicFolderId));
                    scope.Commit();
                }
            }
            status.StatusId = (int)(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
            return status;
        }

        #endregion

        #region Public folder helpers

        private static ExchangePublicFolder FolderOf(int publicFolderId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<ExchangePublicFolder>().GetById(publicFolderId);
            }
        }

        private static void ChangeFolder(int publicFolderId, Action<ExchangePublicFolder> change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var folder = scope.Repository<ExchangePublicFolder>().GetById(publicFolderId);
                change(folder);
                scope.Repository<ExchangePublicFolder>().Update(folder);
                scope.Commit();
            }
        }

        /// <summary>
        /// The folder's settings for its server, by its path.
        /// </summary>
        private ExchangePFSettingPDto FolderSettings(ExchangePublicFolder folder, out IExchangeServerEndpoint exchange)
        {
            var pdto = new ExchangePFSettingPDto { OrganizationName = folder.OrganizationName, Name = folder.PFName, Path = "\\" + folder.OrganizationName + "\\" + folder.PFName };
            exchange = ExchangeOf(GetOrganizationDetail(folder.OrganizationId), pdto);
            return pdto;
        }

        private StatusDto OnFolder(int publicFolderId, Func<IExchangeServerEndpoint, ExchangePFSettingPDto, StatusPDto> call)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            return StatusOf(call(exchange, pdto));
        }

        private ExchangeRecipientListDto Senders(int publicFolderId, Func<IExchangeServerEndpoint, ExchangePFSettingPDto, ExchangeRecipientListPDto> call)
        {
            var folder = FolderOf(publicFolderId);
            if (folder == null)
            {
                return Refused(new ExchangeRecipientListDto { PublicFolderId = publicFolderId }, Messages.PublicFolderNotFound);
            }
            var pdto = FolderSettings(folder, out var exchange);
            return new ExchangeRecipientListDto
            {
                IsSuccess = true,
                PublicFolderId = publicFolderId,
                ExchangeRecipients = (call(exchange, pdto)?.Recipients ?? new Dictionary<string, string>())
                    .Select(r => new ExchangeRecipientDto { EmailAddress = r.Key, DisplayName = r.Value })
                    .ToList()
            };
        }

        private static ExchangeRecipientListPDto RecipientsOf(ExchangeRecipientListDto recipients)
        {
            return new ExchangeRecipientListPDto
            {
                Recipients = (recipients.ExchangeRecipients ?? new List<ExchangeRecipientDto>())
                    .GroupBy(r => r.EmailAddress, StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(g => g.Key, g => g.First().DisplayName ?? g.Key, StringComparer.OrdinalIgnoreCase)
            };
        }

        private static bool FolderMatches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || (value ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The request's folder with the server's outcome: StatusId 200 when it took the call, else
        /// 400 with its reason.
        /// </summary>
        private static ExchangePublicFolderDto FolderStatus(ExchangePublicFolderDto folder, StatusDto status)
        {
            folder.IsSuccess = status.IsSuccess;
            folder.Message = status.Message;
            folder.ErrorCode = status.ErrorCode;
            folder.StatusId = (int)(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
            return folder;
        }

        private static ExchangePublicFolderDto ToDto(ExchangePublicFolder folder)
        {
            return new ExchangePublicFolderDto
            {
                PublicFolderId = folder.PublicFolderId,
                PFName = folder.PFName,
                DisplayName = folder.DisplayName,
                EmailID = folder.EmailID,
                IsMailEnabled = folder.IsMailEnabled,
                MailDomainName = folder.MailDomainName,
                OrganizationId = folder.OrganizationId,
                OrganizationName = folder.OrganizationName,
                ServerRoleId = folder.ServerRoleId,
                PublicFolderType = folder.PublicFolderType,
                OwnerId = folder.OwnerId,
                CResourceId = folder.CResourceId,
                ResourceId = folder.ResourceId,
                Identity = "\\" + folder.OrganizationName + "\\" + folder.PFName
            };
        }

        #endregion
    }
}
