using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the resource mailbox calls rest on: making the mailbox on the organization's Exchange
    /// server with its records, and reading a mailbox's plan, ActiveSync features, Skype menu,
    /// delegates and booking-policy users.
    /// </summary>
    public partial class ExchangeResourceMailboxTransaction
    {
        #region Private methods

        /// <summary>
        /// Makes the room or equipment mailbox on the Exchange server of the mailbox's
        /// organization (its name: SystemName, else the display name without spaces, at
        /// MailDomainName), then records its resource in the subscription (linked to the parent
        /// resource as its administrator), the server's mailbox and the panel's mailbox record, in
        /// the caller's unit of work. Throws when the organization is unknown or the server refuses.
        /// </summary>
        private ExchangeResourceMailboxDto CreateResourceMailbox(ExchangeResourceMailboxDto mailbox, int? parentResourceId, int subscriptionId, IUnitOfWork uow,
            ResourceAccessTypes accessType, TpBalanceType? balanceType)
        {
            var organization = GetOrganizationDetail(mailbox.OrganizationId);
            if (organization == null)
            {
                throw new InvalidOperationException(Resources.Messages.OrganizationNotFound);
            }
            var isEquipment = (mailbox.MailboxType ?? string.Empty).StartsWith("Equipment", StringComparison.OrdinalIgnoreCase);
            var alias = string.IsNullOrEmpty(mailbox.SystemName) ? new string(mailbox.DisplayName.Where(char.IsLetterOrDigit).ToArray()) : mailbox.SystemName;
            var pdto = new ExchangeMailboxSettingsPDto
            {
                OrganizationName = organization.SystemName,
                OrganizationalUnit = organization.OUPath,
                UserPrincipalName = alias + "@" + mailbox.MailDomainName,
                SamAccountName = alias,
                DisplayName = mailbox.DisplayName,
                Password = mailbox.Password,
                MailboxType = (isEquipment ? MailboxTypeOptions.EquipmentMailbox : MailboxTypeOptions.RoomMailbox).ToString(),
                ActiveSync = mailbox.ActiveSync,
                ActiveSyncPolicy = mailbox.ActiveSyncPolicy
            };
            var answer = ExchangeOf(organization, pdto).CreateResourceMailbox(pdto);
            if (answer == null || !answer.IsSucceed)
            {
                throw new InvalidOperationException(answer?.StatusMessage ?? Resources.Messages.Failure);
            }

            var resource = uow.GetDbSet<QrResource>().Add(new QrResource
            {
                SubscriptionId = subscriptionId,
                ResourceName = mailbox.DisplayName,
                ResourceIdentity = pdto.UserPrincipalName,
                AccessType = accessType,
                BalanceType = (int?)balanceType
            });
            if (parentResourceId != null)
            {
                uow.GetDbSet<CResourceResource>().Add(new CResourceResource
                {
                    SourceResourceId = resource.ResourceId,
                    TargetResourceId = parentResourceId.Value,
                    BitRoleId = (int)RoleTypes.SystemAdmin
                });
            }
            var exchangeMailbox = uow.GetDbSet<CExchangeMailbox>().Add(new CExchangeMailbox
            {
                ResourceId = resource.ResourceId,
                UsrPrincipalName = pdto.UserPrincipalName,
                DisplayName = mailbox.DisplayName,
                MailboxType = isEquipment ? MailboxTypeOptions.EquipmentMailbox : MailboxTypeOptions.RoomMailbox
            });
            uow.GetDbSet<CExchangeDBMailbox>().Add(new CExchangeDBMailbox
            {
                MapExchangeMailboxID = exchangeMailbox.ExchangeMailboxId,
                OrganizationId = organization.OrganizationId,
                ResourceId = resource.ResourceId,
                ResourceType = isEquipment ? ResourceTypeEnum.ExchangeEquipmentMailbox : ResourceTypeEnum.ExchangeRoomMailbox,
                UsrPrincipalName = pdto.UserPrincipalName,
                DisplayName = mailbox.DisplayName,
                UserStatus = 1
            });

            mailbox.MailboxId = exchangeMailbox.ExchangeMailboxId;
            mailbox.ResourceId = resource.ResourceId;
            mailbox.SubscriptionId = subscriptionId;
            mailbox.UserName = pdto.UserPrincipalName;
            mailbox.EmailAddress = answer.PrimarySmtpAddress ?? pdto.UserPrincipalName;
            mailbox.SAMAccount = answer.SamAccountName;
            mailbox.PlanId = mailbox.PlanId ?? uow.GetDbSet<CSubscription>().FirstOrDefault(s => s.SubscriptionId == subscriptionId)?.BillingPlanId;
            mailbox.IsSuccess = true;
            return mailbox;
        }

        /// <summary>
        /// The plan of the id (null when there is none).
        /// </summary>
        private SubscriptionPlanPricing GetBillingPlanDetailById(int? planId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope(false, false))
            {
                return uow.GetDbSet<SubscriptionPlanPricing>().FirstOrDefault(p => p.SubscriptionPlanPricingId == planId);
            }
        }

        /// <summary>
        /// The mailbox's ActiveSync features (its Exg_ActiveSync… settings) by name, on or off.
        /// </summary>
        private Dictionary<string, bool> GetActiveSyncMailboxFeaturesListById(int exgMailboxId, IUnitOfWork uow)
        {
            return uow.GetDbSet<CExchangeMailboxUserMailboxSetting>()
                .Where(s => s.ExchangeMailboxId == exgMailboxId && s.MarkForDelete == 0 && s.UserMailboxSetting != null && s.UserMailboxSetting.StartsWith("Exg_ActiveSync"))
                .GroupBy(s => s.UserMailboxSetting.Substring("Exg_".Length))
                .ToDictionary(g => g.Key, g => g.Last().UserMailboxSettingValue == 1);
        }

        /// <summary>
        /// Whether the Skype download menu shows for the resource: its Skype is enabled with at
        /// least one feature.
        /// </summary>
        private bool GetSkypeMenuVisibility(IUnitOfWork uow, int resourceId)
        {
            var skype = uow.GetDbSet<QrResourceSkype>().FirstOrDefault(s => s.ResourceId == resourceId);
            return skype != null && skype.IsEnabled && (skype.Internet || skype.Pstn || skype.Meet || skype.Phone || skype.Mobile);
        }

        /// <summary>
        /// The live delegates of the resource (its full-access, send-as and send-on-behalf links)
        /// that have an Exchange mailbox, with the permission each holds; with isAssignFromLicense,
        /// only those whose mailbox is a user mailbox (a licensed user).
        /// </summary>
        private List<RecipientAccessSettings> GetDelegatesHavingExchangeMailbox(IUnitOfWork uow, int assignedResourceId, bool isAssignFromLicense)
        {
            var delegates = new List<RecipientAccessSettings>();
            var links = uow.GetDbSet<CResourceResource>()
                .Where(c => c.SourceResourceId == assignedResourceId && c.MarkForDelete == 0 &&
                            (c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgFullMailboxAccess ||
                             c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendAs ||
                             c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendOnBehalfOf))
                .ToList();
            foreach (var link in links)
            {
                var target = uow.GetDbSet<CExchangeMailbox>()
                    .FirstOrDefault(m => m.ResourceId == link.TargetResourceId && m.MarkForDelete == 0 &&
                                         (!isAssignFromLicense || m.MailboxType == MailboxTypeOptions.UserMailbox));
                if (target != null)
                {
                    delegates.Add(new RecipientAccessSettings
                    {
                        Email = target.UsrPrincipalName,
                        ResourceId = target.ResourceId,
                        Permission = (RecipientListPermissionTypes)link.BitResourceAssignmentFlagsId
                    });
                }
            }
            return delegates;
        }

        /// <summary>
        /// The user names of the resource mailbox's live booking-policy users, by policy
        /// (Bookin, Requestin, Requestout); a policy without users is left out.
        /// </summary>
        private Dictionary<string, List<string>> GetResourceMailboxPolicyForResourceMailbox(IUnitOfWork uow, int resourceId)
        {
            return uow.GetDbSet<CResourceResource>()
                .Where(c => c.TargetResourceId == resourceId && c.MarkForDelete == 0 &&
                            c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy)
                .GroupBy(c => ((RoleTypes)c.BitRoleId).ToString())
                .ToDictionary(g => g.Key, g => g.Select(c => c.SourceResource?.ResourceIdentity).Where(n => n != null).ToList());
        }

        #endregion

        #region Exchange server

        /// <summary>
        /// The mailboxes' users as the Exchange server holds them.
        /// </summary>
        private ExchangeMailboxUsers CloudExchangeUsers => new ExchangeMailboxUsers(this);

        private sealed class ExchangeMailboxUsers
        {
            private readonly ExchangeResourceMailboxTransaction _owner;

            public ExchangeMailboxUsers(ExchangeResourceMailboxTransaction owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// The advanced settings the Exchange server of the mailbox's organization keeps of the
            /// user's mailbox; null when the panel has no record of the user or the server no
            /// such mailbox.
            /// </summary>
            public ExchAdvancePropertiesPDto GetUserMailboxAdvancedProperties(string userPrincipalName, string password)
            {
                var record = UnitOfWorkScope.Current?.GetDbSet<CExchangeDBMailbox>()
                    .FirstOrDefault(m => m.UsrPrincipalName == userPrincipalName && m.MarkForDelete == 0);
                var organization = record == null ? null : _owner.GetOrganizationDetail(record.OrganizationId);
                if (organization == null)
                {
                    return null;
                }
                var pdto = new ExchangeMailboxSettingsPDto
                {
                    OrganizationName = organization.SystemName,
                    OrganizationalUnit = organization.OUPath,
                    UserPrincipalName = userPrincipalName,
                    Password = password
                };
                return _owner.ExchangeOf(organization, pdto).GetUserAdvSettings(pdto);
            }
        }

        #endregion
    }
}
