using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The mailbox transaction's reach to the Exchange server: a controller for a mailbox (and for
    /// its archive, its lists, its server) that asks the server's agent and maps its answers.
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        #region Members

        /// <summary>
        /// Sets a new password of the mailbox's user on the Exchange server.
        /// </summary>
        public StatusDto ChangeUserMailboxPassword(UserMailboxPasswordDto mailboxInfo)
        {
            using (UnitOfWorkScope scope = new UnitOfWorkScope())
            {
                CExchangeMailbox mailbox = mailboxInfo.MailboxId.GetById(scope);
                var pdto = new ExchangeMailboxPasswordPDto { UserPrincipalName = mailbox.UserPrincipalName, Password = mailboxInfo.Password };
                return StatusOf(mailbox.ExchangeServer.Endpoint(pdto).ChangeUserPassword(pdto));
            }
        }

        /// <summary>
        /// The record of a mailbox a bulk run makes (not yet kept): its user, address, password and size.
        /// </summary>
        private CExchangeMailbox PopulateBulkMailbox(int? exchangeServerId, ExgBulkMailboxDto mailbox, UnitOfWorkScope scope, int apiUserId)
        {
            var server = new CExchangeServer(scope, exchangeServerId.GetValueOrDefault());
            var address = mailbox.EmailAddress ?? "";
            return new CExchangeMailbox(scope)
            {
                OrganizationId = server.Id,
                ServerRoleId = server.Organization.ServerRoleId,
                OwnerId = apiUserId,
                MailboxType = "UserMailbox",
                DisplayName = mailbox.DisplayName,
                FirstName = mailbox.FirstName,
                LastName = mailbox.LastName,
                UserPrincipalName = address,
                EmailAddress = address,
                MailDomainName = address.Contains("@") ? address.Substring(address.IndexOf('@') + 1) : null,
                InitialPassword = mailbox.Password,
                MailboxSize = mailbox.MailboxSize,
                CResourceId = mailbox.CResourceId
            };
        }

        /// <summary>
        /// The lists the user mailbox is a member of, as the Exchange server tells.
        /// </summary>
        private ExchangeRecipientListDto GetUserResourceListDetails(UnitOfWorkScope scope, UnAssignedListTypesDto model)
        {
            CExchangeMailbox mailbox = model.UserMailbox.GetById(scope);
            var controller = new ExchangeMailboxController(mailbox.ExchangeServer, mailbox);
            return controller.Recipients((endpoint, pdto) => endpoint.GetAllListsOfUser(pdto));
        }

        #endregion

        #region Controllers

        /// <summary>
        /// A record asked for by its id: it becomes the record of the kind it is assigned to (a
        /// mailbox, an organization's Exchange server, a list...), and reads what the Exchange server
        /// keeps of the mailbox of that id.
        /// </summary>
        internal class ExchangeEntityReference
        {
            public ExchangeEntityReference(int id, UnitOfWorkScope scope)
            {
                Id = id;
                Scope = scope;
            }

            public int Id { get; private set; }

            public UnitOfWorkScope Scope { get; private set; }

            public CExchangeMailbox Mailbox
            {
                get
                {
                    var mailbox = Scope.Repository<CExchangeMailbox>().GetById(Id);
                    if (mailbox == null)
                    {
                        throw new HCException(WorkflowExchangeMessages.MailboxNotFound);
                    }
                    return mailbox;
                }
            }

            private ExchangeMailboxController Controller => new ExchangeMailboxController(Mailbox);

            public static implicit operator CExchangeMailbox(ExchangeEntityReference record) => record.Mailbox;

            public static implicit operator CExchangeServer(ExchangeEntityReference record) => new CExchangeServer(record.Scope, record.Id);

            public static implicit operator CExchangeMailboxAssociation(ExchangeEntityReference record) =>
                new CExchangeMailboxAssociation { Id = record.Id, AssignedTenantId = record.Mailbox.AssignedTenantId };

            public static implicit operator CExchangeArchiveMailbox(ExchangeEntityReference record) => new CExchangeArchiveMailbox(record.Mailbox);

            public static implicit operator CExchangeResourceList(ExchangeEntityReference record)
            {
                var list = record.Scope.Repository<ActiveDirectoryObject>().GetById(record.Id);
                if (list == null || list.IsDeleted)
                {
                    throw new HCException(WorkflowExchangeMessages.ListNotFound);
                }
                return new CExchangeResourceList { Id = list.ActiveDirectoryObjectId, EmailAddress = list.Email, DisplayName = list.DisplayName, ExchangeServer = new CExchangeServer(record.Scope, list.OrganizationId) };
            }

            public static implicit operator ExchangeArchiveMailboxListDto(ExchangeEntityReference record) => new ExchangeArchiveMailboxController(new CExchangeArchiveMailbox(record.Mailbox)).Settings;

            public static implicit operator UpdateUserGeneralPropertiesDto(ExchangeEntityReference record) => record.Controller.GeneralProperties;

            public static implicit operator UserMailboxEmailAddressesDto(ExchangeEntityReference record) => record.Controller.EmailAddresses;

            public StoredProcedures Sp => new StoredProcedures(Scope);

            public ExchangeRecipientListDto SendOnBehalfUsers => Controller.Recipients((e, p) => e.GetUserSendOnBehalfUsers(p));

            public ExchangeRecipientListDto AcceptedSenders => Controller.Recipients((e, p) => e.GetUserAcceptedSenders(p));

            public ExchangeRecipientListDto RejectedSenders => Controller.Recipients((e, p) => e.GetUserRejectedSenders(p));

            public ExchangeRecipientListDto FullAccessUsers => Controller.Recipients((e, p) => new ExchangeRecipientListPDto { Recipients = e.GetUserFullAccessPermission(p).Users });

            public ExchangeRecipientListDto SendAsUsers => Controller.Recipients((e, p) => new ExchangeRecipientListPDto { Recipients = e.GetUserSendAsPermission(p).Users });

            public UserMailboxAdvancedPropertiesDto AdvancedMailboxModel => Controller.AdvancedMailboxModel;

            public ExchangeMailboxStatsDto Statistics => Controller.Read<ExchangeMailboxStatsDto>((e, p) => e.GetUserStatistics(p));

            public LitigationHoldSettingsDto LitigationHold => Controller.Read<LitigationHoldSettingsDto>((e, p) => e.GetMailboxLitigationHoldSettings(p));

            public ExchangeMailboxOutOfOfficeDto AutoReplyConfiguration => ExchangeMailboxController.EnabledByState(Controller.Read<ExchangeMailboxOutOfOfficeDto>((e, p) => e.GetMailboxAutoReplyConfiguration(p)));

            public ExchangeMailboxForwardingDto ForwardingAddress => Controller.Read<ExchangeMailboxForwardingDto>((e, p) => e.GetUserForwardingAddress(p));

            /// <summary>
            /// Logs the archive's settings as they are before a change, with what the change concerns.
            /// </summary>
            public StatusDto BulkInsert(string context, object changes)
            {
                return Log("before", context);
            }

            /// <summary>
            /// Logs the archive's settings as they are after a change.
            /// </summary>
            public StatusDto BulkUpdate(bool isChanged, string context)
            {
                return Log(isChanged ? "after" : "unchanged", context);
            }

            private StatusDto Log(string when, string context)
            {
                ExchangeArchiveMailboxListDto settings = this;
                NLog.LogManager.GetCurrentClassLogger().Info("Archive of {0} {1}: {2}", context, when, JsonConvert.SerializeObject(settings.ArchiveMailboxes));
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// A mailbox on its Exchange server: makes, changes and removes it there, and reads its settings.
        /// Input is what the call changes (the mailbox's details, its general or advanced properties,
        /// its litigation hold, forwarding or auto-reply).
        /// </summary>
        internal class ExchangeMailboxController
        {
            private readonly CExchangeServer _server;
            private readonly CExchangeMailbox _mailbox;
            private readonly object _input;
            private readonly CExchangeTenant _resellerTenant;

            public ExchangeMailboxController(CExchangeMailbox mailbox)
                : this(mailbox.ExchangeServer, mailbox)
            {
            }

            public ExchangeMailboxController(CExchangeServer server, CExchangeMailbox mailbox, object input = null)
            {
                _server = server;
                _mailbox = mailbox;
                _input = input;
            }

            public ExchangeMailboxController(CExchangeServer server, CExchangeMailbox mailbox, decimal licensedMailboxCount, ExgAddMailboxDto input, string exchangeSettings, ServerRoleDto serverRole, CExchangeTenant resellerTenant, string cloudType)
                : this(server, mailbox, input)
            {
                _resellerTenant = resellerTenant;
                LicensedMailboxCount = licensedMailboxCount;
            }

            /// <summary>
            /// The mailboxes the server holds under licence when this one is made.
            /// </summary>
            public decimal LicensedMailboxCount { get; private set; }

            #region Agent

            private IExchangeServerEndpoint Endpoint(ExchangeSettingsPDto pdto)
            {
                var mailbox = pdto as ExchangeMailboxSettingsPDto;
                if (mailbox != null)
                {
                    mailbox.OrganizationName = _server.Organization.SystemName;
                    mailbox.UserPrincipalName = mailbox.UserPrincipalName ?? _mailbox.UserPrincipalName;
                }
                return _server.Endpoint(pdto);
            }

            private static T Convert<T>(object value)
            {
                return value == null ? default(T) : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
            }

            private static void Ensure(StatusPDto answer)
            {
                if (answer == null || !answer.IsSucceed)
                {
                    throw new PowerShellScriptException(answer?.StatusMessage ?? Resources.Messages.Failure);
                }
            }

            /// <summary>
            /// What the server keeps of the mailbox, read by the call given, as T with the mailbox's id.
            /// </summary>
            public T Read<T>(Func<IExchangeServerEndpoint, ExchangeMailboxSettingsPDto, object> read) where T : StatusDto, new()
            {
                var pdto = new ExchangeMailboxSettingsPDto();
                var answer = read(Endpoint(pdto), pdto);
                var dto = Convert<T>(answer) ?? new T();
                dto.IsSuccess = true;
                var property = typeof(T).GetProperty("MailboxId");
                if (property != null)
                {
                    property.SetValue(dto, _mailbox.ExchangeMailboxId);
                }
                return dto;
            }

            public ExchangeRecipientListDto Recipients(Func<IExchangeServerEndpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto> read)
            {
                var pdto = new ExchangeMailboxSettingsPDto();
                var recipients = read(Endpoint(pdto), pdto)?.Recipients ?? new Dictionary<string, string>();
                return new ExchangeRecipientListDto
                {
                    IsSuccess = true,
                    MailboxId = _mailbox.ExchangeMailboxId,
                    RecipientList = recipients.Keys.ToList(),
                    ExchangeRecipients = recipients.Select(r => new ExchangeRecipientDto { EmailAddress = r.Key, DisplayName = r.Value }).ToList()
                };
            }

            private static Dictionary<string, string> RecipientsOf(ExchangeRecipientListDto list)
            {
                var recipients = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var address in (list.RecipientList ?? new List<string>()).Concat((list.ExchangeRecipients ?? new List<ExchangeRecipientDto>()).Select(r => r.EmailAddress)).Where(a => !string.IsNullOrEmpty(a)))
                {
                    recipients[address] = address;
                }
                return recipients;
            }

            private StatusDto Change(ExchangeMailboxSettingsPDto exchdef, Func<IExchangeServerEndpoint, ExchangeMailboxSettingsPDto, StatusPDto> change)
            {
                exchdef = exchdef ?? new ExchangeMailboxSettingsPDto();
                return StatusOf(change(Endpoint(exchdef), exchdef));
            }

            #endregion

            #region Models

            public ExgMailboxDto Model => new ExgMailboxDto
            {
                IsSuccess = true,
                MailboxId = _mailbox.ExchangeMailboxId,
                OwnerId = _mailbox.OwnerId,
                MailboxType = _mailbox.MailboxType,
                DisplayName = _mailbox.DisplayName,
                MaildomainName = _mailbox.MailDomainName,
                OrganizationId = _mailbox.OrganizationId,
                OrganizationName = _server?.Organization.SystemName,
                ServerRoleId = _mailbox.ServerRoleId,
                CResourceId = _mailbox.CResourceId,
                MailboxSize = _mailbox.MailboxSize,
                IsDisabled = _mailbox.AccountDisabled,
                SAMAccount = _mailbox.AccountName,
                PrimarySMTPAddress = _mailbox.EmailAddress,
                RecipientName = (_mailbox.EmailAddress ?? "").Split('@')[0],
                Guid = _mailbox.Guid,
                SubOU = _mailbox.SubOU,
                ArchiveMailboxId = _mailbox.ExchangeArchiveMailboxId.GetValueOrDefault(),
                GeneralProfile = new UserGeneralProfileDto { FirstName = _mailbox.FirstName, LastName = _mailbox.LastName, DisplayName = _mailbox.DisplayName }
            };

            public ExgAddMailboxDto ExgAddModel => new ExgAddMailboxDto
            {
                UserName = _mailbox.ResourceIdentity.UserName,
                UPNSuffix = _mailbox.ExchangeMailboxEmailAddress.UpnSuffix,
                DisplayName = _mailbox.DisplayName,
                FirstName = _mailbox.FirstName,
                LastName = _mailbox.LastName,
                Password = _mailbox.InitialPassword,
                MailboxType = _mailbox.MailboxType,
                MaildomainName = _mailbox.MailDomainName,
                OrganizationId = _mailbox.OrganizationId,
                ServerRoleId = _mailbox.ServerRoleId,
                OwnerId = _mailbox.OwnerId,
                MailboxSize = _mailbox.MailboxSize,
                CResourceId = _mailbox.CResourceId,
                SubOU = _mailbox.SubOU,
                AccountEnabled = _mailbox.AccountEnabled
            };

            public UserMailboxAdvancedPropertiesDto AdvancedMailboxModel => Read<UserMailboxAdvancedPropertiesDto>((e, p) => e.GetUserAdvSettings(p));

            public UpdateUserGeneralPropertiesDto GeneralProperties => new UpdateUserGeneralPropertiesDto
            {
                IsSuccess = true,
                MailboxId = _mailbox.ExchangeMailboxId,
                GeneralProfile = Read<UserGeneralProfileDto>((e, p) => e.GetUserGeneralSettings(p))
            };

            public UserMailboxEmailAddressesDto EmailAddresses
            {
                get
                {
                    var pdto = new ExchangeMailboxSettingsPDto();
                    var answer = Endpoint(pdto).GetUserEmailAddresses(pdto);
                    return new UserMailboxEmailAddressesDto
                    {
                        IsSuccess = true,
                        MailboxId = _mailbox.ExchangeMailboxId,
                        EmailAddresses = (answer?.EmailAddresses ?? new List<string>()).Select(a => new UserMailboxEmailAddressDto { EmailAddress = a, IsPrimary = string.Equals(a, answer.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase) }).ToList()
                    };
                }
            }

            #endregion

            #region Mailbox

            /// <summary>
            /// Makes the mailbox (and its user) on the Exchange server from the details given, and
            /// fills its record from them and the server's answer; a refusal throws with the server's reason.
            /// </summary>
            public void NewMailbox()
            {
                var details = (ExgAddMailboxDto)_input;
                var organization = _server.Organization;
                var userPrincipalName = details.UserName + "@" + details.UPNSuffix;
                var pdto = new ExchangeMailboxSettingsPDto
                {
                    OrganizationalUnit = details.OrganizationalUnit ?? (string.IsNullOrEmpty(details.SubOU) ? organization.OUPath : "OU=" + details.SubOU + "," + organization.OUPath),
                    UserPrincipalName = userPrincipalName,
                    SamAccountName = details.SAMAccount ?? details.UserName,
                    DisplayName = details.DisplayName,
                    Password = details.Password,
                    PrimarySmtpAddress = details.PrimarySMTPAddress ?? userPrincipalName,
                    MailboxType = details.MailboxType,
                    IsDisabled = !details.AccountEnabled,
                    ActiveSync = details.ActiveSync,
                    ActiveSyncPolicy = details.ActiveSyncPolicy,
                    GeneralProperties = new ExchGeneralPropertiesPDto { FirstName = details.FirstName, LastName = details.LastName, DisplayName = details.DisplayName, Office = details.OfficeLocation }
                };
                var answer = Endpoint(pdto).CreateUser(pdto);
                Ensure(answer);

                Guid guid;
                if (Guid.TryParse(answer.Guid, out guid))
                {
                    _mailbox.MailboxId = guid;
                }
                _mailbox.UserPrincipalName = userPrincipalName;
                _mailbox.AccountName = answer.SamAccountName;
                _mailbox.EmailAddress = answer.PrimarySmtpAddress ?? pdto.PrimarySmtpAddress;
                _mailbox.DisplayName = details.DisplayName;
                _mailbox.FirstName = details.FirstName;
                _mailbox.LastName = details.LastName;
                _mailbox.MailboxType = details.MailboxType;
                _mailbox.MailDomainName = details.UPNSuffix;
                _mailbox.OrganizationId = organization.OrganizationId;
                _mailbox.ServerRoleId = organization.ServerRoleId;
                _mailbox.OwnerId = details.OwnerId != 0 ? details.OwnerId : organization.OwnerId;
                _mailbox.MailboxSize = details.MailboxSize;
                _mailbox.CResourceId = details.CResourceId;
                _mailbox.SubOU = details.SubOU;
                _mailbox.AccountEnabled = details.AccountEnabled;
                _mailbox.AssignedTenantId = _resellerTenant?.Id;
            }

            /// <summary>
            /// Changes the mailbox on the Exchange server as the details given say (display name,
            /// enabled or disabled) and on its record; a refusal throws with the server's reason.
            /// </summary>
            public void EditMailbox(bool isNew, ExchangeMailboxSettingsPDto exchdef)
            {
                var details = (ExgMailboxDto)_input;
                var displayName = details.DisplayName ?? _mailbox.DisplayName;
                exchdef = exchdef ?? new ExchangeMailboxSettingsPDto();
                var endpoint = Endpoint(exchdef);
                if (displayName != _mailbox.DisplayName || details.MailboxGeneralProperties != null)
                {
                    var general = endpoint.GetUserGeneralSettings(exchdef) ?? new ExchGeneralPropertiesPDto();
                    if (details.MailboxGeneralProperties != null)
                    {
                        general = Convert<ExchGeneralPropertiesPDto>(details.MailboxGeneralProperties);
                    }
                    general.DisplayName = displayName;
                    Ensure(endpoint.UpdateUserGeneralSettings(exchdef, general));
                    _mailbox.DisplayName = displayName;
                }
                if (!isNew && details.IsDisabled != _mailbox.AccountDisabled)
                {
                    Ensure(details.IsDisabled ? endpoint.DisableMailbox(exchdef) : endpoint.EnableMailbox(exchdef));
                    _mailbox.AccountDisabled = details.IsDisabled;
                }
                if (details.MailboxAdvancedProperties != null)
                {
                    Ensure(endpoint.UpdateUserAdvSettings(exchdef, Convert<ExchAdvancePropertiesPDto>(details.MailboxAdvancedProperties)));
                }
                if (details.MailboxAutoReplyConfiguration != null)
                {
                    var autoReply = AutoReplyOf(details.MailboxAutoReplyConfiguration);
                    Ensure(_server.Endpoint(autoReply).SetMailboxAutoReplyConfiguration(autoReply));
                }
                if (!string.IsNullOrEmpty(details.MailboxActiveSyncPolicy))
                {
                    var activeSync = new MailboxActiveSyncSettingsPDto { UserPrincipalName = _mailbox.UserPrincipalName, ActiveSyncEnabled = true, ActiveSyncPolicy = details.MailboxActiveSyncPolicy };
                    Ensure(_server.Endpoint(activeSync).UpdateUserActiveSyncSettings(activeSync));
                }
                if (details.MailboxSize > 0)
                {
                    _mailbox.MailboxSize = details.MailboxSize;
                }
            }

            /// <summary>
            /// Writes the mailbox's record as it now is.
            /// </summary>
            public void SetMailbox()
            {
                _mailbox.Scope.Repository<CExchangeMailbox>().Update(_mailbox);
                _mailbox.Scope.SaveChanges();
            }

            /// <summary>
            /// Removes the mailbox and its user from the Exchange server; a refusal throws with the server's reason.
            /// </summary>
            public void RemoveMailbox(ExchangeMailboxSettingsPDto exchdef)
            {
                exchdef = exchdef ?? new ExchangeMailboxSettingsPDto();
                Ensure(Endpoint(exchdef).DeleteUser(exchdef));
            }

            #endregion

            #region Settings

            public StatusDto SetMailboxActiveSyncPolicy(UpdateMailboxASyncDto details)
            {
                var pdto = new MailboxActiveSyncSettingsPDto { UserPrincipalName = _mailbox.UserPrincipalName, ActiveSyncEnabled = details.IsActivated, ActiveSyncPolicy = details.ActiveSyncMailboxPolicy };
                return StatusOf(_server.Endpoint(pdto).UpdateUserActiveSyncSettings(pdto));
            }

            public MailboxActiveSyncSettingsDto GetMailboxActiveSyncPolicy()
            {
                MailboxActiveSyncSettingsPDto settings = null;
                var dto = Read<MailboxActiveSyncSettingsDto>((e, p) => settings = e.GetUserActiveSyncSettings(p)?.Settings?.FirstOrDefault());
                // the server names them ActiveSyncEnabled and ActiveSyncPolicy
                dto.IsActivated = settings?.ActiveSyncEnabled ?? false;
                dto.ActiveSyncMailboxPolicy = settings?.ActiveSyncPolicy;
                return dto;
            }

            public StatusDto UpdateUserGeneralProperties(ExchangeMailboxSettingsPDto exchdef)
            {
                var details = (UpdateUserGeneralPropertiesDto)_input;
                var general = Convert<ExchGeneralPropertiesPDto>(details.GeneralProfile) ?? new ExchGeneralPropertiesPDto();
                general.Office = details.GeneralProfile?.OfficeLocation ?? general.Office;
                var status = Change(exchdef, (e, p) => e.UpdateUserGeneralSettings(p, general));
                if (status.IsSuccess && details.GeneralProfile != null)
                {
                    _mailbox.DisplayName = details.GeneralProfile.DisplayName ?? _mailbox.DisplayName;
                    _mailbox.FirstName = details.GeneralProfile.FirstName;
                    _mailbox.LastName = details.GeneralProfile.LastName;
                    SetMailbox();
                }
                return status;
            }

            public void UpdateUserMailboxAdvancedProperties(ExchangeMailboxSettingsPDto exchdef)
            {
                var advanced = Convert<ExchAdvancePropertiesPDto>(_input);
                var status = Change(exchdef, (e, p) => e.UpdateUserAdvSettings(p, advanced));
                if (!status.IsSuccess)
                {
                    throw new PowerShellScriptException(status.Message);
                }
            }

            public StatusDto AddUserEmailAddresses(string emailAddress, ExchangeMailboxSettingsPDto exchdef)
            {
                return Change(exchdef, (e, p) => { p.EmailAddress = emailAddress; return e.AddUserEmailAddress(p); });
            }

            public StatusDto DeleteUserEmailAddresses(string emailAddress, ExchangeMailboxSettingsPDto exchdef)
            {
                return Change(exchdef, (e, p) => { p.EmailAddress = emailAddress; return e.DeleteUserEmailAddress(p); });
            }

            public StatusDto SetPrimaryEmailAddresse(string emailAddress, ExchangeMailboxSettingsPDto exchdef)
            {
                var status = Change(exchdef, (e, p) => { p.EmailAddress = emailAddress; return e.SetPrimaryEmailAddress(p); });
                if (status.IsSuccess)
                {
                    _mailbox.EmailAddress = emailAddress;
                    SetMailbox();
                }
                return status;
            }

            public StatusDto SetUserMailboxSendOnBehalfPermission(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef, bool addPermission = true)
            {
                var users = new ExchangeRecipientListPDto { Recipients = RecipientsOf(list) };
                return Change(exchdef, (e, p) => addPermission ? e.AddUserSendOnBehalfUsers(p, users) : e.RemoveUserSendOnBehalfUsers(p, users));
            }

            public StatusDto SetUserMailboxAcceptedSenders(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef, bool addPermission = true)
            {
                var users = new ExchangeRecipientListPDto { Recipients = RecipientsOf(list) };
                return Change(exchdef, (e, p) => addPermission ? e.AddUserAcceptedSenders(p, users) : e.RemoveUserAcceptedSenders(p, users));
            }

            public StatusDto SetUserMailboxRejectedSenders(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef, bool addPermission = true)
            {
                var users = new ExchangeRecipientListPDto { Recipients = RecipientsOf(list) };
                return Change(exchdef, (e, p) => addPermission ? e.AddUserRejectedSenders(p, users) : e.RemoveUserRejectedSenders(p, users));
            }

            public StatusDto AddUserMailboxFullAccessPermissons(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef)
            {
                return Change(exchdef, (e, p) => e.AddUserFullAccessPermission(p, new ExchangePermissionUserListPDto { Users = RecipientsOf(list) }));
            }

            public StatusDto RemoveUserMailboxFullAccessPermissons(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef)
            {
                return Change(exchdef, (e, p) => e.RemoveUserFullAccessPermission(p, new ExchangeRecipientListPDto { Recipients = RecipientsOf(list) }));
            }

            /// <summary>
            /// Grants (Add-Adpermission) or takes back (Remove-Adpermission) the right to send as the mailbox.
            /// </summary>
            public StatusDto SetUserMailboxSendAsPermission(ExchangeRecipientListDto list, ExchangeMailboxSettingsPDto exchdef, string command)
            {
                var users = new ExchangeRecipientListPDto { Recipients = RecipientsOf(list) };
                var add = string.Equals(command, "Add-Adpermission", StringComparison.OrdinalIgnoreCase);
                return Change(exchdef, (e, p) => add ? e.AddUserSendAsPermission(p, users) : e.RemoveUserSendAsPermission(p, users));
            }

            public LitigationHoldSettingsDto SetMailboxLitigationHold()
            {
                var settings = Convert<LitigationHoldSettingsPDto>(_input);
                var status = Change(null, (e, p) => e.UpdateMailboxLitigationHoldSettings(p, settings));
                if (!status.IsSuccess)
                {
                    return Refused((LitigationHoldSettingsDto)_input, status.Message);
                }
                return Read<LitigationHoldSettingsDto>((e, p) => e.GetMailboxLitigationHoldSettings(p));
            }

            public StatusDto SetUserMailboxAutoReplyConfiguration(ExchangeMailboxSettingsPDto exchdef)
            {
                var autoReply = AutoReplyOf((ExchangeMailboxOutOfOfficeDto)_input);
                return StatusOf(_server.Endpoint(autoReply).SetMailboxAutoReplyConfiguration(autoReply));
            }

            /// <summary>
            /// The mailbox's automatic replies as the server takes them: switched on or off as its AutoReplyState, the
            /// reply outside the organization as its ExternalAudience (All or None) unless one is given.
            /// </summary>
            private ExchangeMailboxOutOfOfficePDto AutoReplyOf(ExchangeMailboxOutOfOfficeDto input)
            {
                var autoReply = Convert<ExchangeMailboxOutOfOfficePDto>(input);
                autoReply.UserPrincipalName = _mailbox.UserPrincipalName;
                autoReply.AutoReplyState = input.EnableAutoReply ? "Enabled" : "Disabled";
                autoReply.ExternalAudience = string.IsNullOrEmpty(input.ExternalAudience) ? (input.SendExternalMessage ? "All" : "None") : input.ExternalAudience;
                return autoReply;
            }

            /// <summary>
            /// The automatic replies the server answered, switched on unless their AutoReplyState is Disabled, sent
            /// outside the organization unless their ExternalAudience is None.
            /// </summary>
            public static ExchangeMailboxOutOfOfficeDto EnabledByState(ExchangeMailboxOutOfOfficeDto read)
            {
                read.EnableAutoReply = !string.IsNullOrEmpty(read.AutoReplyState) && !string.Equals(read.AutoReplyState, "Disabled", StringComparison.OrdinalIgnoreCase);
                read.SendExternalMessage = !string.IsNullOrEmpty(read.ExternalAudience) && !string.Equals(read.ExternalAudience, "None", StringComparison.OrdinalIgnoreCase);
                return read;
            }

            /// <summary>
            /// Forwards the mailbox's mail to the outside SMTP address when one is given, else to the
            /// recipient of the organization named (its address, else its alias).
            /// </summary>
            public StatusDto SetUserMailboxForwardingAddress(ExchangeMailboxSettingsPDto exchdef)
            {
                var details = (ExchangeMailboxForwardingDto)_input;
                var forwarding = Convert<ExchangeMailboxForwardingPDto>(_input);
                forwarding.ForwardingAddress = details.ForwardingSmtpAddress ?? details.ForwardingAddress ?? details.Alias;
                forwarding.UserPrincipalName = _mailbox.UserPrincipalName;
                return StatusOf(_server.Endpoint(forwarding).UpdateUserForwardingAddress(forwarding));
            }

            #endregion
        }

        /// <summary>
        /// The archive of a mailbox on its Exchange server.
        /// </summary>
        internal class ExchangeArchiveMailboxController
        {
            private readonly CExchangeArchiveMailbox _archive;

            public ExchangeArchiveMailboxController(CExchangeArchiveMailbox archive)
            {
                _archive = archive;
            }

            private IExchangeServerEndpoint Endpoint(ExchangeSettingsPDto pdto) => _archive.Mailbox.ExchangeServer.Endpoint(pdto);

            public ExchangeArchiveMailboxListDto Settings
            {
                get
                {
                    var pdto = new ExchangeMailboxSettingsPDto { UserPrincipalName = _archive.Mailbox.UserPrincipalName, OrganizationName = _archive.Mailbox.ExchangeServer.Organization.SystemName };
                    var answer = Endpoint(pdto).GetArchiveMailboxSetting(pdto);
                    return new ExchangeArchiveMailboxListDto
                    {
                        IsSuccess = true,
                        ArchiveMailboxes = (answer?.ArchiveMailboxes ?? new List<ExchangeArchiveMailboxPDto>()).Select(a => new ExchangeArchiveMailboxDto
                        {
                            IsSuccess = true,
                            Id = _archive.EntityId,
                            EmailAddress = a.UserPrincipalName,
                            ArchiveDatabase = a.ArchiveDatabase,
                            ArchiveName = a.ArchiveName,
                            ArchiveQuota = a.ArchiveQuota.ToString(),
                            ArchiveWarningQuota = a.ArchiveWarningQuota.ToString(),
                            IsDisabledArchiveMailbox = (!a.IsEnabled).ToString()
                        }).ToList()
                    };
                }
            }

            public ExchangeArchiveMailboxDto Model => Settings.ArchiveMailboxes.FirstOrDefault() ?? new ExchangeArchiveMailboxDto { Id = _archive.EntityId };

            /// <summary>
            /// Sets the archive's quota on the Exchange server; a refusal throws with the server's reason.
            /// </summary>
            public void UpdateArchiveMailbox(string quota)
            {
                var current = Model;
                int size;
                int.TryParse(quota, out size);
                var pdto = new ExchangeArchiveMailboxPDto { UserPrincipalName = _archive.Mailbox.UserPrincipalName, ArchiveDatabase = current.ArchiveDatabase, ArchiveName = current.ArchiveName, ArchiveQuota = size, IsEnabled = true };
                var status = StatusOf(Endpoint(pdto).UpdateArchiveMailboxQuota(pdto));
                if (!status.IsSuccess)
                {
                    throw new PowerShellScriptException(status.Message);
                }
            }
        }

        /// <summary>
        /// A mailbox as a bulk run lists it.
        /// </summary>
        internal class UserMailboxController
        {
            private readonly CExchangeMailbox _mailbox;

            public UserMailboxController(CExchangeMailbox mailbox)
            {
                _mailbox = mailbox;
            }

            public CExchangeMailbox Mailbox => _mailbox;

            /// <summary>
            /// A mailbox no run is working on can be taken by another.
            /// </summary>
            public ExchangeBulkUserDto Model => new ExchangeBulkUserDto
            {
                IsSuccess = true,
                FirstName = _mailbox.FirstName,
                LastName = _mailbox.LastName,
                UserName = _mailbox.ResourceIdentity.UserName,
                EmailAddress = _mailbox.EmailAddress,
                MailboxSize = _mailbox.MailboxSize,
                IsCreated = _mailbox.ExchangeMailboxId != 0,
                Feasible = _mailbox.ProcessInprogress == 0
            };
        }

        /// <summary>
        /// A distribution list as the Exchange server takes members into it.
        /// </summary>
        internal class UserDistributionGroupController
        {
            public UserDistributionGroupController(CExchangeResourceList list)
            {
                List = list;
            }

            public CExchangeResourceList List { get; private set; }

            public ExchangeGroupSettingPDto Settings => new ExchangeGroupSettingPDto { OrganizationName = List.ExchangeServer.Organization.SystemName, Name = List.DisplayName, PrimarySmtpAddress = List.EmailAddress };
        }

        /// <summary>
        /// A distribution list with its members, as the Exchange server keeps them.
        /// </summary>
        internal class UserResourceListController
        {
            private readonly CExchangeResourceList _list;

            public UserResourceListController(CExchangeResourceList list)
            {
                _list = list;
            }

            public ExchangeRecipientListDto Model
            {
                get
                {
                    var settings = new UserDistributionGroupController(_list).Settings;
                    var members = _list.ExchangeServer.Endpoint(settings).GetListMembers(settings)?.Members ?? new List<string>();
                    return new ExchangeRecipientListDto { IsSuccess = true, ListId = _list.Id, Identity = _list.Id, RecipientList = members };
                }
            }
        }

        /// <summary>
        /// An organization's Exchange server, as the mailbox transaction asks it about lists and mailboxes.
        /// </summary>
        internal class ExchangeServerController
        {
            private readonly CExchangeServer _server;
            private readonly UnitOfWorkScope _scope;

            public ExchangeServerController(CExchangeServer server, UnitOfWorkScope scope)
            {
                _server = server;
                _scope = scope ?? UnitOfWorkScope.Current;
            }

            public StatusDto AddUserMailboxToList(UserDistributionGroupController list, List<UserMailboxController> members)
            {
                return Members(list, members, (e, g, m) => e.AddMemberToListBulk(g, m));
            }

            public StatusDto RemoveUserMailboxFromList(UserDistributionGroupController list, List<UserMailboxController> members)
            {
                return Members(list, members, (e, g, m) => e.RemoveMemberFromListBulk(g, m));
            }

            private StatusDto Members(UserDistributionGroupController list, List<UserMailboxController> members, Func<IExchangeServerEndpoint, ExchangeGroupSettingPDto, MemberListPDto, StatusPDto> change)
            {
                var settings = list.Settings;
                var memberList = new MemberListPDto { Members = members.Select(m => m.Mailbox.UserPrincipalName).ToList() };
                return StatusOf(change(_server.Endpoint(settings), settings, memberList));
            }

            /// <summary>
            /// Sets an existing mailbox of the server (by its Guid) as the details say; a refusal
            /// comes back in CommandStatus.
            /// </summary>
            public ExgMailboxDto AddExgMailbox(ExgMailboxDto details)
            {
                Guid guid;
                Guid.TryParse(details.Guid, out guid);
                var mailbox = _scope.Repository<CExchangeMailbox>().FirstOrDefault(m => m.MailboxId == guid && m.OrganizationId == _server.Id);
                if (mailbox == null)
                {
                    return new ExgMailboxDto { CommandStatus = new CommandStatusDto { IsPSError = true, PSErrorMessage = WorkflowExchangeMessages.MailboxNotFound } };
                }
                try
                {
                    var controller = new ExchangeMailboxController(_server, mailbox, details);
                    controller.EditMailbox(false, Exchange.GetExchangeDefinition());
                    controller.SetMailbox();
                    return controller.Model;
                }
                catch (HCException ex)
                {
                    return new ExgMailboxDto { EntityId = mailbox.ExchangeMailboxId, CommandStatus = new CommandStatusDto { IsPSError = true, PSErrorMessage = ex.Message } };
                }
            }
        }

        #endregion
    }
}
