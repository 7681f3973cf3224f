/*
 * Keeps mail domains, their mailboxes, mailbox addresses and distribution lists in step between
 * the panel's database rows and the mail server, which is reached through an endpoint opened per
 * server id and disposed after each use. Most writes call the mail server first and touch rows
 * only after it reports success, so a refusal on the server leaves the rows as they were. Reads
 * come either from rows (listings, details, name checks) or straight from the server (settings,
 * aliases, lists). Each database step opens its own UnitOfWorkScope and calls Complete after its
 * writes. The endpoint and DNS helpers are created on first use unless set, and the licence helper
 * sets the mail domain limit for creating and importing domains.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Common.Provisioning.Dtos.MailServer;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Mail domains with their mailboxes, aliases and mailing lists: rows through the data kernel,
    /// the work on the mail server through the mail server endpoint of the mail role's server.
    /// </summary>
    public class MailDomainTransaction : TransactionBase, IMailDomainTransaction
    {
        /// <summary>
        /// Backing field for Endpoints; stays null until the first read or an explicit set.
        /// </summary>
        private IEndpointsTransaction _endpoints;
        private IDnsTransaction _dnsTransaction;

        /// <summary>
        /// Creates an EndpointsTransaction on the first read and reuses it afterwards. Setting
        /// another implementation replaces it, and setting null makes the next read create a fresh
        /// default one.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Follows the same pattern as Endpoints: a DnsTransaction is created on the first read
        /// unless one was set. AddMailDomain uses it only to write mail records.
        /// </summary>
        public IDnsTransaction DnsTransactionObj
        {
            get { return _dnsTransaction ?? (_dnsTransaction = new DnsTransaction()); }
            set { _dnsTransaction = value; }
        }

        /// <summary>
        /// Set to a new LicenseTransaction by default. Both AddMailDomain and ImportMailDomain read
        /// the per-instance mail domain maximum from it, so replacing it changes where that limit
        /// comes from.
        /// </summary>
        public ILicenseTransaction License { get; set; } = new LicenseTransaction();

        /// <summary>
        /// The settings of the server's mail roles, one for each mail server kind (all of them
        /// when no providers list is given).
        /// </summary>
        public MailServerSettingsListDto GetMailServerInfo(InputMailServerSettingsDto inputDto)
        {
            // Success is set up front, so a server with no matching mail roles still answers with
            // success and an empty list.
            var mailServerSettingsListDto = new MailServerSettingsListDto { IsSuccess = true };
            // The providers text is split on commas, empty pieces are dropped and each piece is
            // trimmed. For example "a, b,,c" gives ["a","b","c"]. A null or empty text gives an
            // empty list, which turns the filter off below.
            var providers = (inputDto.ProvidersList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToList();
            // A null ServerRoles collection becomes an empty list, so the query below never runs
            // on null.
            var roles = ResolveType<IServersTransaction>().GetAllServerRoles(inputDto.ServerId, 0, true).ServerRoles ?? new List<ServerRoleDto>();
            // Roles without mail settings are skipped, and provider names are compared without
            // regard to case. ServerIP falls back to the role's own ServerIp when the mail
            // settings carry none. SmtpAuth is true only for the text "true" in any case; null or
            // any other text gives false.
            mailServerSettingsListDto.MailSettingsList = roles.Where(r => r.MailRoleSettings != null
                    && (providers.Count == 0 || providers.Contains(r.MailRoleSettings.SelectedMailServerType, StringComparer.OrdinalIgnoreCase)))
                .Select(r => new MailServerSettingsDto
                {
                    ServerIP = string.IsNullOrEmpty(r.MailRoleSettings.ServerIp) ? r.ServerIp : r.MailRoleSettings.ServerIp,
                    Type = r.MailRoleSettings.SelectedMailServerType,
                    ConfigFilePath = r.MailRoleSettings.ConfFilePath,
                    PIDFilePath = r.MailRoleSettings.MailPidFile,
                    ServicePath = r.MailRoleSettings.MailServiceFile,
                    VPopHomeDir = r.MailRoleSettings.VpopHomeDirectory,
                    QMailHomeDir = r.MailRoleSettings.QmailHomeDirectory,
                    DovecotConfigFilePath = r.MailRoleSettings.DovecotConfFile,
                    DovecotServicePath = r.MailRoleSettings.DovecotServiceFile,
                    SmtpAuth = string.Equals(r.MailRoleSettings.SmtpAuthentication, "true", StringComparison.OrdinalIgnoreCase)
                }).ToList();
            return mailServerSettingsListDto;
        }

        /// <summary>
        /// Zero ids and empty texts switch off their criteria. Rows are ordered newest first by id,
        /// and TotalRecords counts every match before the page is cut.
        /// </summary>
        public MailDomainsDto ListAllMailDomains(MailDomainSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A name matches the exact name or any name that starts with it; with no name
                // and no other criteria, everything is listed.
                var mailDomains = scope.Repository<MailDomain>().Where(d =>
                        (searchDto.OwnerId == 0 || d.OwnerId == searchDto.OwnerId)
                        && (searchDto.Websiteid == 0 || d.WebsiteId == searchDto.Websiteid)
                        && (searchDto.ServerId == 0 || d.ServerId == searchDto.ServerId)
                        && Matches(d.MailDomainName, searchDto.MailDomainName) && Matches(d.ProviderName, searchDto.ProviderName)
                        && Matches(d.ServerName, searchDto.ServerName) && Matches(d.OwnerName, searchDto.OwnerName)
                        && Matches(d.WebsiteName, searchDto.WebsiteName))
                    .OrderByDescending(d => d.MailDomainId).ToList();
                // Only the rows of the requested page are mapped, so the mailbox count query in
                // ToDto runs once per shown domain rather than once per match.
                var page = Page(mailDomains, searchDto).Select(d => ToDto(scope, d)).ToList();
                return new MailDomainsDto { IsSuccess = true, MailDomains = page, TotalRecords = mailDomains.Count };
            }
        }

        /// <summary>
        /// Creates the mail domain on the mail role's server, with an administrator mailbox named
        /// after the domain, adds its mail records to its DNS zone when a DNS role is given, and
        /// stores it. A website holds one mail domain; a name another mail domain holds, or a mail
        /// server at the limit its licence grants (asked of the licence service), is refused.
        /// </summary>
        public MailDomainDto AddMailDomain(MailDomainDto input,
			ServerRoleDto serverRoleDetailsForMail,
            ServerRoleDto serverRoleDetails = null,
            ServerRoleDto secondaryDnsRoleDetails = null,
            ServerRoleDto thirdDnsRoleDetails = null,
            ServerRoleDto fourthDnsRoleDetails = null,
			string webConfFilePath = null)
        {
            var uname = input.MailDomainName;
            var adminEmailAddress = uname + "@" + input.MailDomainName;
            var adminDefaultAlias = input.MailDomainName;

            // The availability check runs before any scope opens. It goes through ListAll, so it
            // loads and maps every stored domain.
            if (!IsMailDomainNameAvailable(input.MailDomainName).IsSuccess)
            {
                return Refused(input, Messages.MailDomainNotAvailable);
            }

            using (var scope = new UnitOfWorkScope())
            {
                // A mail domain for a website is the website's one; every other one is mail only.
                input.MailOnly = input.WebsiteId == 0;
                if (!input.MailOnly && scope.Repository<MailDomain>().FirstOrDefault(d => d.WebsiteId == input.WebsiteId) != null)
                {
                    return Refused(input, Messages.WebsiteHasMailDomain);
                }

                // Despite its name this is a bool. The limit is skipped only when the
                // MailDomainLimitIgnore setting is on and a webConfFilePath containing "dnet-" is
                // passed; a null path always leads to the count.
                var mailDomainObj = WebConfigurationKeys.MailDomainLimitIgnore &&
                    (webConfFilePath != null && webConfFilePath.Contains("dnet-"));
                if(mailDomainObj == false) { 
                    // All domains on the mail server are counted against the licence's limit.
                    var resourceCount = scope.Repository<MailDomain>().Where(d => d.ServerId == serverRoleDetailsForMail.ServerId);

                    // The licence is asked with the mail server type, and the answer's custom
                    // field is read as an int.
                    var mailServerCapasityToken = License.GetMailServerInfo(new DtoValueBase<string>
                        {
                            Value = MailServerTypeOf(serverRoleDetailsForMail)
                        })
                        .GetCustomFieldValue<int>(CustomFieldKeys.ResourceValues.MaxMailDomainsPerInstance);

					// The count covers every domain row on this server id, whatever its provider.
					// With a limit of 10, ten existing rows refuse the request, while nine let it
					// through to become the tenth.
					if (resourceCount.Count() >= mailServerCapasityToken)
						return Refused(input, Messages.MailServerLimitHit);
                    } // We check mail domain limit here

                var mailServerType = MailServerTypeOf(serverRoleDetailsForMail);
                // Uses the mail settings' IP when set, otherwise the role's ServerIp. The value is
                // also stored in the row through input.
                input.MailServerIp = string.IsNullOrEmpty(serverRoleDetailsForMail.MailRoleSettings?.ServerIp) ? serverRoleDetailsForMail.ServerIp : serverRoleDetailsForMail.MailRoleSettings.ServerIp;
                // The endpoint is disposed right after creating the domain. A failure returns
                // before any DNS record or row is written, and it passes on the server's own
                // message.
                using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
                {
                    var created = endpoint.CreateMailDomain(new MailServerPDto
                    {
                        MailServerType = mailServerType,
                        MailDomainName = input.MailDomainName,
                        AdminDefaultAlias = adminDefaultAlias,
                        AdminEmailAddress = adminEmailAddress,
                        MailDomainIp = input.MailServerIp
                    });
                    if (!created.IsSucceed)
                    {
                        return Refused(input, created.StatusMessage);
                    }
                }

                // The mail records go into the domain's zone on the DNS role's server; a zone that
                // is not there leaves the mail domain as it is.
                if (serverRoleDetails != null && input.AddDns)
                {
                    // For "example.com" the record text becomes "example.com.\tIN\tMX\t10
                    // mail.example.com.", with tabs between the fields. This matches the separate
                    // RecordName "mail", type MX and priority 10.
                    var dnsStatus = DnsTransactionObj.CreateMailEntries(serverRoleDetails.ServerId, new DnsServerPDto
                    {
                        DnsZoneName = input.MailDomainName,
                        RecordName = "mail",
                        RecordType = "MX",
                        RecordPrio = "10",
                        RecordText = input.MailDomainName + ".\tIN\tMX\t10 mail." + input.MailDomainName + "."
                    });
                    // DnsProviderName is the DNS role's display name only when the record was
                    // written, and null otherwise. In both cases creation goes on.
                    input.DnsProviderName = dnsStatus.IsSuccess ? serverRoleDetails.DisplayName : null;
                }

                // The mapped row then has its server fields overwritten from the mail role,
                // whatever input held. DnsServerRoleId becomes 0 when no DNS role was passed.
                var entity = input.MapTo<MailDomain>();
                entity.ServerRoleId = serverRoleDetailsForMail.ServerRoleId;
                entity.ServerId = serverRoleDetailsForMail.ServerId;
                entity.ServerName = serverRoleDetailsForMail.DisplayName;
                entity.ProviderName = mailServerType;
                entity.DnsServerRoleId = serverRoleDetails?.ServerRoleId ?? 0;
                entity.AddedBy = input.ApiUserId;
                // DateTime.Now stores local time, not UTC.
                entity.DateAdded = DateTime.Now;
                scope.Repository<MailDomain>().Insert(entity);
                scope.Complete();

                // The id and server fields are read back from the entity after Complete and copied
                // into the returned input.
                input.MailDomainId = entity.MailDomainId;
                input.ServerRoleId = entity.ServerRoleId;
                input.ServerId = entity.ServerId;
                input.ProviderName = entity.ProviderName;
                input.IsSuccess = true;
                input.Message = Messages.MailDomainCreated;
                return input;
            }
        }

        /// <summary>
        /// Returns null, not a failure DTO, when no row has this id. The returned DTO includes the
        /// domain's mailbox count.
        /// </summary>
        public MailDomainDto GetMailDomainDetails(int mailDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var mailDomain = scope.Repository<MailDomain>().FirstOrDefault(d => d.MailDomainId == mailDomainId);
                return mailDomain == null ? null : ToDto(scope, mailDomain);
            }
        }

        /// <summary>
        /// Removes the mail domain from its mail server, then its mailboxes' rows and its own.
        /// </summary>
        public StatusDto DeleteMailDomain(MailDomainDto mailDomainDetails, ServerRoleDto serverRoleDetailsForMail)
        {
            // The server delete runs first. If the server refuses, no row is touched and its
            // message is returned.
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                var deleted = endpoint.DeleteMailDomain(new MailDomainPDto { MailServerType = MailServerTypeOf(serverRoleDetailsForMail), MailDomainName = mailDomainDetails.MailDomainName });
                if (!deleted.IsSucceed)
                {
                    return new StatusDto { IsSuccess = false, Message = deleted.StatusMessage };
                }
            }

            using (var scope = new UnitOfWorkScope())
            {
                // The mailbox rows are listed before deletion and removed one by one, then the
                // domain row by id. All of this happens in a single scope with one Complete.
                foreach (var mailBox in scope.Repository<MailBox>().Where(m => m.MailDomainId == mailDomainDetails.MailDomainId).ToList())
                {
                    scope.Repository<MailBox>().Delete(mailBox);
                }
                scope.Repository<MailDomain>().Delete(mailDomainDetails.MailDomainId);
                scope.Complete();
            }

            var statusDto = new StatusDto { IsSuccess = true, Message = Messages.MailDomainDeleted };

            return statusDto;

        }

        /// <summary>
        /// Reads the domain straight from the server, without any row. A null answer means the
        /// server does not hold the domain.
        /// </summary>
        public MailDomainDetailsDto GetMailDomainBackendDetails(int serverId, string mailDomainName, string mailServerType)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                var settings = endpoint.GetMailDomainSettings(new MailDomainPDto { MailServerType = mailServerType, MailDomainName = mailDomainName });
                return settings == null
                    ? new MailDomainDetailsDto { IsSuccess = false, Message = Messages.MailDomainNotOnServer }
                    : new MailDomainDetailsDto
                    {
                        IsSuccess = true,
                        AdminDefaultAlias = settings.AdminDefaultAlias,
                        AdminEmailAddress = settings.AdminEmailAddress,
                        MailDomainIp = settings.MailDomainIp,
                        MaxMailBoxes = (uint)Math.Max(0, settings.MaxMailBoxes)
                    };
            }
        }

        /// <summary>
        /// Stores the mail domains named that the mail server holds, with their mailboxes, for the
        /// owner given; none when the capacity reaches the limit the licence grants.
        /// </summary>
        public MailDomainDto ImportMailDomain(ImportMailDomainDto input, string serverGuid, int serverResourceCount,
            int serverCapacity, ServerRoleDto serverRoleDetailsForMail)
        {
            // This default failure, with the "not on server" message, is what returns when no name
            // gets imported.
            var retDto = new MailDomainDto { IsSuccess = false, Message = Messages.MailDomainNotOnServer };
            var names = input.MailDomainNames ?? new List<string>();

            // To check mail domain limit
            if (
                serverCapacity >=
                License.GetMailServerInfo(new DtoValueBase<string> { Value = MailServerTypeOf(serverRoleDetailsForMail) })
                    .GetCustomFieldValue<int>(CustomFieldKeys.ResourceValues.MaxMailDomainsPerInstance))
            {
                retDto.Message = Messages.MailServerLimitHit;
                return retDto;
            }

            var mailServerType = MailServerTypeOf(serverRoleDetailsForMail);
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            using (var scope = new UnitOfWorkScope())
            {
                // Names are handled one at a time against the same endpoint and scope. A null name
                // list imports nothing.
                foreach (var name in names)
                {
                    var domainPDto = new MailDomainPDto { MailServerType = mailServerType, MailDomainName = name };
                    // A name is skipped when the server does not confirm it, or when a row with
                    // that exact name already exists. This keeps repeated imports from making
                    // duplicate rows.
                    if (!endpoint.CheckMailDomainExists(domainPDto).IsSucceed || scope.Repository<MailDomain>().FirstOrDefault(d => d.MailDomainName == name) != null)
                    {
                        continue;
                    }
                    // Imported domains take the role's ServerIp directly, unlike AddMailDomain,
                    // which prefers the mail settings' IP.
                    var mailDomain = new MailDomain
                    {
                        MailDomainName = name,
                        OwnerId = input.OwnerId,
                        ServerRoleId = serverRoleDetailsForMail.ServerRoleId,
                        ServerId = serverRoleDetailsForMail.ServerId,
                        ServerName = serverRoleDetailsForMail.DisplayName,
                        MailServerIp = serverRoleDetailsForMail.ServerIp,
                        WebsiteId = input.WebsiteId,
                        MailOnly = input.MailOnly,
                        ProviderName = mailServerType,
                        AddedBy = input.ApiUserId,
                        DateAdded = DateTime.Now
                    };
                    // The mailbox rows below take mailDomain.MailDomainId right after this Insert,
                    // before Complete runs.
                    scope.Repository<MailDomain>().Insert(mailDomain);
                    // Each mailbox the server lists gets a row built from its server settings.
                    // Null settings give size 0, no forward address and no administrator flag.
                    foreach (var mailboxName in endpoint.GetUserList(domainPDto).Mailboxes ?? new List<string>())
                    {
                        var settings = endpoint.GetUserSettings(new MailboxPDto { MailServerType = mailServerType, MailDomainName = name, MailboxName = mailboxName });
                        scope.Repository<MailBox>().Insert(new MailBox
                        {
                            MailBoxName = mailboxName,
                            MailDomainId = mailDomain.MailDomainId,
                            MailDomainName = name,
                            OwnerId = input.OwnerId,
                            ServerRoleId = serverRoleDetailsForMail.ServerRoleId,
                            ProviderName = mailServerType,
                            MailBoxSize = settings?.MailboxSize ?? 0,
                            ForwardAddress = settings?.ForwardAddress,
                            IsDomainAdmin = settings?.IsDomainAdmin ?? false,
                            AddedBy = input.ApiUserId
                        });
                    }
                    // retDto is overwritten for every imported name, so the result describes the
                    // last domain imported and its mailbox count.
                    retDto = ToDto(scope, mailDomain);
                    retDto.IsSuccess = true;
                    retDto.Message = Messages.MailDomainCreated;
                }
                // One Complete covers every domain and mailbox row written in the loop.
                scope.Complete();
            }
            return retDto;
        }

        /// <summary>
        /// The mail domains the mail server holds that the panel does not hold yet.
        /// </summary>
        public SystemMailDomainListDto ListSystemMailDomains(int serverId, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            List<string> names;
            // The server's domain list is fetched and the endpoint disposed before any rows are
            // read. A null list becomes empty.
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                names = endpoint.ListMailDomain(new MailDomainPDto { MailServerType = mailServerType }).MailDomains ?? new List<string>();
            }
            using (var scope = new UnitOfWorkScope())
            {
                // Names held on any server count as held, and they are compared without regard to
                // case. "Example.com" in the panel therefore hides "example.com" on this server.
                var held = scope.Repository<MailDomain>().GetAll().Select(d => d.MailDomainName).ToList();
                return new SystemMailDomainListDto
                {
                    IsSuccess = true,
                    MailDomains = names.Where(n => !held.Contains(n, StringComparer.OrdinalIgnoreCase)).Select(n => new SystemMailDomainDto { MailDomainName = n }).ToList()
                };
            }
        }

        /// <summary>
        /// A name is taken when a stored domain has exactly that name (case-sensitive) or starts
        /// with it followed by a dot. Asking for "example" while "example.com" is held gives
        /// unavailable; asking for "example.com" while only "mail.example.com" is held gives
        /// available.
        /// </summary>
        public StatusDto IsMailDomainNameAvailable(string mailDomainName)
        {
            // Perform the lookup on the base resource and find the domain
            var response = new StatusDto {IsSuccess = true};

            // ListAll loads every stored domain and counts its mailboxes before the first match is
            // taken.
            var domain =
                ListAll().MailDomains.FirstOrDefault(
                    i => i.MailDomainName == mailDomainName || i.MailDomainName.StartsWith(mailDomainName + "."));
            if (domain != null)
            {
                // Mail domain cannot be created. So create an error response
                response.IsSuccess = false;
                response.Message = Messages.MailDomainNotAvailable;
                return response;
            }

            return response;
        }

        /// <summary>
        /// Gives the mail domain and its mailboxes to the new owner.
        /// </summary>
        public MailDomainDto TransferMailDomain(int newOwnerId, MailDomainDto mailDomainDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // OwnerName is set to null rather than to a new owner's name.
                var mailDomain = scope.Repository<MailDomain>().GetById(mailDomainDto.MailDomainId);
                mailDomain.OwnerId = newOwnerId;
                mailDomain.OwnerName = null;
                scope.Repository<MailDomain>().Update(mailDomain);
                // Every mailbox row of the domain moves to the new owner in the same scope, so
                // domain and mailboxes are completed together.
                foreach (var mailBox in scope.Repository<MailBox>().Where(m => m.MailDomainId == mailDomain.MailDomainId).ToList())
                {
                    mailBox.OwnerId = newOwnerId;
                    scope.Repository<MailBox>().Update(mailBox);
                }
                // Mapped before Complete while the scope is still open, because ToDto queries the
                // mailbox count through it.
                var returnMailDomainDto = ToDto(scope, mailDomain);
                scope.Complete();
                returnMailDomainDto.IsSuccess = true;
                return returnMailDomainDto;
            }
        }

        /// <summary>
        /// Only mailboxes of the given domain id are listed, sorted by name. TotalRecords counts
        /// all matches before paging.
        /// </summary>
        public MailBoxesDto ListAllMailBoxes(MailBoxSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var mailBoxes = scope.Repository<MailBox>().Where(m => m.MailDomainId == searchDto.MailDomainId
                        && (searchDto.OwnerId == 0 || m.OwnerId == searchDto.OwnerId) && Matches(m.MailBoxName, searchDto.MailBoxName))
                    .OrderBy(m => m.MailBoxName).ToList();
                return new MailBoxesDto
                {
                    IsSuccess = true,
                    TotalRecords = mailBoxes.Count,
                    MailBoxes = Page(mailBoxes, searchDto).Select(ToDto).ToList()
                };
            }
        }

        /// <summary>
        /// Creates the mailbox on the domain's mail server and stores it (without its password,
        /// which only the mail server keeps).
        /// </summary>
        public MailBoxDto AddMailBox(string mailServerType, MailBoxDto input, MailDomainDto mailDomainDetails,
            ServerRoleDto serverRoleDetailsForMail)
        {
            // The password is sent only to the mail server.
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                var created = endpoint.CreateUser(new MailboxPDto
                {
                    MailServerType = mailServerType,
                    MailDomainName = mailDomainDetails.MailDomainName,
                    MailboxName = input.MailBoxName,
                    Password = input.Password,
                    MailboxSize = input.MailBoxSize,
                    ForwardAddress = input.ForwardAddress,
                    IsDomainAdmin = input.IsDomainAdmin
                });
                // When the server refuses, input returns with its message and no row is written.
                if (!created.IsSucceed)
                {
                    input.IsSuccess = false;
                    input.Message = created.StatusMessage;
                    return input;
                }
            }

            using (var scope = new UnitOfWorkScope())
            {
                var entity = input.MapTo<MailBox>();
                // The row never stores the password, and the returned DTO has it cleared below as
                // well.
                entity.Password = null;
                entity.MailDomainId = mailDomainDetails.MailDomainId;
                entity.MailDomainName = mailDomainDetails.MailDomainName;
                // The mailbox inherits the domain's owner, whatever owner input carried.
                entity.OwnerId = mailDomainDetails.OwnerId;
                entity.ServerRoleId = serverRoleDetailsForMail.ServerRoleId;
                entity.ProviderName = mailServerType;
                entity.AddedBy = input.ApiUserId;
                scope.Repository<MailBox>().Insert(entity);
                scope.Complete();
                input.MailBoxId = entity.MailBoxId;
            }
            input.Password = null;
            input.MailDomainId = mailDomainDetails.MailDomainId;
            input.MailDomainName = mailDomainDetails.MailDomainName;
            input.OwnerId = mailDomainDetails.OwnerId;
            input.EmailAddress = input.MailBoxName + "@" + mailDomainDetails.MailDomainName;
            input.IsSuccess = true;
            return input;
        }

        /// <summary>
        /// Returns null when no row has this id; the password is always cleared in the result.
        /// </summary>
        public MailBoxDto GetMailBoxDetails(int mailBoxId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var mailBox = scope.Repository<MailBox>().FirstOrDefault(m => m.MailBoxId == mailBoxId);
                return mailBox == null ? null : ToDto(mailBox);
            }
        }

        /// <summary>
        /// Changes the mailbox's size, forwarding, administrator flag and, when asked, its password
        /// on the mail server, then its row.
        /// </summary>
        public MailBoxDto UpdateMailBox(string mailServerType, UpdateMailBoxDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            // Unlike the other methods, a missing mailbox throws an ArgumentException instead of
            // returning a failure DTO.
            var retDto = GetMailBoxDetails(input.MailBoxId);

            // A missing mailbox is treated as "not found".
            if (retDto == null || retDto.MailBoxId == 0)
                throw new ArgumentException("No Such Record Exists!");

            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                // Domain and mailbox names come from the stored row, not from input. The password
                // is sent only when ChangePassword is set; otherwise null goes in its place.
                var changed = endpoint.SetUserSettings(new MailboxPDto
                {
                    MailServerType = mailServerType,
                    MailDomainName = retDto.MailDomainName,
                    MailboxName = retDto.MailBoxName,
                    Password = input.ChangePassword ? input.Password : null,
                    MailboxSize = input.MailBoxSize,
                    ForwardAddress = input.ForwardAddress,
                    IsDomainAdmin = input.IsDomainAdmin
                });
                // A server refusal returns the stored details with IsSuccess false and the
                // server's message, leaving the row unchanged.
                if (!changed.IsSucceed)
                {
                    retDto.IsSuccess = false;
                    retDto.Message = changed.StatusMessage;
                    return retDto;
                }
            }

            // The row gets the same size, forward and administrator values just sent to the
            // server, plus the modifying user.
            using (var scope = new UnitOfWorkScope())
            {
                var mailBox = scope.Repository<MailBox>().GetById(input.MailBoxId);
                mailBox.MailBoxSize = input.MailBoxSize;
                mailBox.ForwardAddress = input.ForwardAddress;
                mailBox.IsDomainAdmin = input.IsDomainAdmin;
                mailBox.ModifiedBy = input.ApiUserId;
                scope.Repository<MailBox>().Update(mailBox);
                scope.Complete();
                retDto = ToDto(mailBox);
            }
            retDto.IsSuccess = true;
            return retDto;
        }

        public StatusDto DeleteMailBox(int apiUserId, int mailBoxId, int serverId, string mailBoxName, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            // The endpoint is chosen by the serverId parameter, not by the role passed in.
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                var deleted = endpoint.DeleteUser(new MailboxPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, MailboxName = mailBoxName });
                // The row is removed only after the server deleted the mailbox.
                // DeleteMailBoxOnlyFromDatabase alone removes a row without any server call.
                if (!deleted.IsSucceed)
                {
                    return new StatusDto { IsSuccess = false, Message = deleted.StatusMessage };
                }
            }
            return DeleteMailBoxOnlyFromDatabase(apiUserId, mailBoxId);
        }

        /// <summary>
        /// The mailboxes the mail server holds for the domain.
        /// </summary>
        public ServerMailBoxesListDto GetSystemMailboxesList(int serverId, string mailDomainName, string mailServerType, int serverRoleId)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // Reads the server's mailbox names for the domain; a null list becomes empty.
                // SyncMailboxes compares its rows against this list.
                var mailboxes = endpoint.GetUserList(new MailDomainPDto { MailServerType = mailServerType, MailDomainName = mailDomainName }).Mailboxes ?? new List<string>();
                return new ServerMailBoxesListDto { IsSuccess = true, MailBoxes = mailboxes.Select(m => new ServerMailBoxDto { MailBoxName = m }).ToList() };
            }
        }

        public StatusDto DeleteMailBoxOnlyFromDatabase(int apiUserId, int mailBoxId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Deletes by id in its own scope and always reports success with the deleted
                // message.
                scope.Repository<MailBox>().Delete(mailBoxId);
                scope.Complete();
            }
            return new StatusDto { IsSuccess = true, Message = Messages.MailBoxDeleted };
        }

        public SystemMailBoxDto GetSystemMailBoxDetails(int serverId, string mailDomainName, string mailboxName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // Settings and aliases come from two separate server calls for the same mailbox.
                var mailbox = endpoint.GetUserSettings(new MailboxPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, MailboxName = mailboxName });
                var aliases = endpoint.GetMailboxAliases(new MailboxPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, MailboxName = mailboxName }).Aliases;
                return mailbox == null
                    ? new SystemMailBoxDto { IsSuccess = false, Message = Messages.MailBoxNotOnServer }
                    : new SystemMailBoxDto
                    {
                        IsSuccess = true,
                        UserName = mailbox.MailboxName,
                        UserDomainAdmin = (short)(mailbox.IsDomainAdmin ? 1 : 0),
                        MailboxSize = mailbox.MailboxSize,
                        MailboxForwardAddress = mailbox.ForwardAddress,
                        MailboxAlias = aliases == null ? null : string.Join(",", aliases)
                    };
            }
        }

        public StatusDto IsMailBoxNameAvailable(int mailDomainId, string mailBoxName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Names are compared without regard to case and only within the given domain, so
                // "Info" and "info" clash there but not across domains.
                var taken = scope.Repository<MailBox>().FirstOrDefault(m => m.MailDomainId == mailDomainId && string.Equals(m.MailBoxName, mailBoxName, StringComparison.OrdinalIgnoreCase)) != null;
                return new StatusDto { IsSuccess = !taken, Message = taken ? Messages.MailBoxNotAvailable : null };
            }
        }

        /// <summary>
        /// Adds input.EmailAddress as an address the mailbox also receives at.
        /// </summary>
        public StatusDto AddMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                // input.EmailAddress is sent as the alias of the mailbox named in input. The
                // result simply mirrors the server's success and message.
                var added = endpoint.CreateMailboxAlias(new MailboxPDto { MailServerType = mailServerType, MailDomainName = input.MailDomainName, MailboxName = input.MailBoxName, MailboxAlias = input.EmailAddress });
                return new StatusDto { IsSuccess = added.IsSucceed, Message = added.StatusMessage };
            }
        }

        public StatusDto DeleteMailboxEmailAddress(string mailServerType, MailBoxDto input,
            ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                var deleted = endpoint.DeleteMailboxAlias(new MailboxPDto { MailServerType = mailServerType, MailDomainName = input.MailDomainName, MailboxName = input.MailBoxName, MailboxAlias = input.EmailAddress });
                return new StatusDto { IsSuccess = deleted.IsSucceed, Message = deleted.StatusMessage };
            }
        }

        public MailboxAliasesDto ListMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail )
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverRoleDetailsForMail.ServerId))
            {
                // A null alias list becomes empty. Each entry copies the owner, domain and mailbox
                // ids from input, not from the server.
                var aliases = endpoint.GetMailboxAliases(new MailboxPDto { MailServerType = mailServerType, MailDomainName = input.MailDomainName, MailboxName = input.MailBoxName }).Aliases ?? new List<string>();
                return new MailboxAliasesDto
                {
                    IsSuccess = true,
                    MailBoxId = input.MailBoxId,
                    MailDomainId = input.MailDomainId,
                    EmailAddress = aliases.Select(a => new MailboxAliasDto { OwnerId = input.OwnerId, MailDomainId = input.MailDomainId, MailBoxId = input.MailBoxId, EmailAddress = a, MailBoxName = input.MailBoxName, MailDomainName = input.MailDomainName }).ToList()
                };
            }
        }

        public DistributionListsDto ListAllDistributionList(int serverId, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail, bool rbx = false)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // Lists come straight from the server, unpaged. TotalRecords is their count and a
                // null answer gives zero.
                var lists = endpoint.GetAllLists(new MailDomainPDto { MailServerType = mailServerType, MailDomainName = mailDomainName }).Lists ?? new List<string>();
                return new DistributionListsDto
                {
                    IsSuccess = true,
                    TotalRecords = lists.Count,
                    DistributionLists = lists.Select(l => new DistributionListDto { DistributionListName = l, MailDomainName = mailDomainName }).ToList()
                };
            }
        }

        /// <summary>
        /// Creates the list with its members (the MembersList, or the comma-separated Members).
        /// </summary>
        public DistributionListDto AddDistributionList(int serverId, string providerName, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail, bool quotaCheck = true)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // Members are normalised by MembersOf before creation. The input itself comes back
                // carrying the server's success flag and message.
                var created = endpoint.CreateList(new DistributionListPDto
                {
                    MailServerType = mailServerType,
                    MailDomainName = input.MailDomainName,
                    ListName = input.DistributionListName,
                    ListMembers = MembersOf(input)
                });
                input.IsSuccess = created.IsSucceed;
                input.Message = created.StatusMessage;
                return input;
            }
        }

        public StatusDto DeleteDistributionList(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // Deletes only on the server; the result mirrors its answer.
                var deleted = endpoint.DeleteList(new DistributionListPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, ListName = listName });
                return new StatusDto { IsSuccess = deleted.IsSucceed, Message = deleted.StatusMessage };
            }
        }

        public DistributionListMembersDto GetDistributionListDetails(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                // A null member list becomes empty.
                var members = endpoint.GetListMembers(new DistributionListPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, ListName = listName }).Members ?? new List<string>();
                return new DistributionListMembersDto { IsSuccess = true, DistributionListName = listName, MailDomainName = mailDomainName, ListMembers = members };
            }
        }

        /// <summary>
        /// Makes the list's members the ones given: the new ones are added, the ones not given any
        /// more removed.
        /// </summary>
        public StatusDto UpdateDistributionList(int serverId, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            // For example, with held [a, b] and given [b, c], c is added and a is removed.
            // Comparisons ignore case.
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                var list = new DistributionListPDto { MailServerType = mailServerType, MailDomainName = input.MailDomainName, ListName = input.DistributionListName };
                var members = MembersOf(input);
                var held = endpoint.GetListMembers(list).Members ?? new List<string>();
                // Additions run first and stop at the first refusal. Members already added stay on
                // the server, and no removal runs.
                foreach (var member in members.Where(m => !held.Contains(m, StringComparer.OrdinalIgnoreCase)))
                {
                    // The same DTO is reused for each call, with only MemberAddress changed.
                    list.MemberAddress = member;
                    var added = endpoint.AddUserToList(list);
                    if (!added.IsSucceed)
                        return new StatusDto { IsSuccess = false, Message = added.StatusMessage };
                }
                // Removal answers are not read, so the result after this loop is success either
                // way.
                foreach (var member in held.Where(m => !members.Contains(m, StringComparer.OrdinalIgnoreCase)))
                {
                    list.MemberAddress = member;
                    endpoint.RemoveUserFromList(list);
                }
                return new StatusDto { IsSuccess = true, Message = Messages.DistributionListUpdated };
            }
        }

        /// <summary>
        /// The mail domains are kept on their mail servers; the panel's mailboxes follow what each
        /// mail server holds: one it holds and the panel does not is added, one it lost removed.
        /// </summary>
        public StatusDto SyncMailboxes()
        {
            // All domain rows are read in one scope that closes before any server call, so no
            // scope stays open during network work.
            List<MailDomain> mailDomains;
            using (var scope = new UnitOfWorkScope())
            {
                mailDomains = scope.Repository<MailDomain>().GetAll().ToList();
            }
            foreach (var mailDomain in mailDomains)
            {
                // The stored ProviderName is passed as the mail server type for the server call.
                var held = GetSystemMailboxesList(mailDomain.ServerId, mailDomain.MailDomainName, mailDomain.ProviderName, mailDomain.ServerRoleId).MailBoxes.Select(m => m.MailBoxName).ToList();
                using (var scope = new UnitOfWorkScope())
                {
                    var stored = scope.Repository<MailBox>().Where(m => m.MailDomainId == mailDomain.MailDomainId).ToList();
                    // Names on the server with no row (ignoring case) get rows with only names,
                    // ids, owner and provider. Size, forwarding and administrator flag stay unset.
                    foreach (var name in held.Where(n => !stored.Any(m => string.Equals(m.MailBoxName, n, StringComparison.OrdinalIgnoreCase))))
                    {
                        scope.Repository<MailBox>().Insert(new MailBox { MailBoxName = name, MailDomainId = mailDomain.MailDomainId, MailDomainName = mailDomain.MailDomainName, OwnerId = mailDomain.OwnerId, ServerRoleId = mailDomain.ServerRoleId, ProviderName = mailDomain.ProviderName });
                    }
                    // Rows whose name the server no longer lists are deleted. Each domain's
                    // changes are completed in their own scope.
                    foreach (var mailBox in stored.Where(m => !held.Contains(m.MailBoxName, StringComparer.OrdinalIgnoreCase)))
                    {
                        scope.Repository<MailBox>().Delete(mailBox);
                    }
                    scope.Complete();
                }
            }
            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// Creates the domain on the server only; no row is written.
        /// </summary>
        public StatusDto CreateMailDomainRbx(int serverId, string mailServerType, string mailDomainName, string adminDefaultAlias, string adminEmailAddress, string mailDomainIp, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                var created = endpoint.CreateMailDomain(new MailServerPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, AdminDefaultAlias = adminDefaultAlias, AdminEmailAddress = adminEmailAddress, MailDomainIp = mailDomainIp });
                return new StatusDto { IsSuccess = created.IsSucceed, Message = created.StatusMessage };
            }
        }

        /// <summary>
        /// Creates the mailbox on the server only, without size or forwarding; no row is written.
        /// </summary>
        public StatusDto CreateMailBoxRbx(int serverId, string mailServerType, string mailDomainName, string mailboxName, string mailboxPassword, bool adminAccount, ServerRoleDto serverRoleDetailsForMail)
        {
            using (var endpoint = Endpoints.GetMailServerEndpoint(serverId))
            {
                var created = endpoint.CreateUser(new MailboxPDto { MailServerType = mailServerType, MailDomainName = mailDomainName, MailboxName = mailboxName, Password = mailboxPassword, IsDomainAdmin = adminAccount });
                return new StatusDto { IsSuccess = created.IsSucceed, Message = created.StatusMessage };
            }
        }

        #region Helpers

        /// <summary>
        /// Every mail domain the panel holds (those filter lets through, when one is given).
        /// </summary>
        private MailDomainsDto ListAll(Func<MailDomain, bool> filter = null)
        {
            // With no filter every row passes. The result is newest first and each row is mapped
            // with its mailbox count.
            using (var scope = new UnitOfWorkScope())
            {
                var mailDomains = scope.Repository<MailDomain>().GetAll().Where(filter ?? (d => true))
                    .OrderByDescending(d => d.MailDomainId).Select(d => ToDto(scope, d)).ToList();
                return new MailDomainsDto { IsSuccess = true, MailDomains = mailDomains, TotalRecords = mailDomains.Count };
            }
        }

        /// <summary>
        /// Marks the same input object as failed and returns it, so callers get back what they sent
        /// plus the message.
        /// </summary>
        private static MailDomainDto Refused(MailDomainDto input, string message)
        {
            input.IsSuccess = false;
            input.Message = message;
            return input;
        }

        /// <summary>
        /// A null role or null mail settings give a null type instead of an exception.
        /// </summary>
        private static string MailServerTypeOf(ServerRoleDto serverRoleDetailsForMail)
        {
            return serverRoleDetailsForMail?.MailRoleSettings?.SelectedMailServerType;
        }

        private static List<string> MembersOf(DistributionListDto input)
        {
            return (input.MembersList != null && input.MembersList.Count > 0
                    ? input.MembersList
                    : (input.Members ?? "").Split(new[] { ',', ';', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList())
                .Select(m => m.Trim()).Where(m => m.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// An empty search matches everything. Otherwise the value must contain the search
        /// anywhere, ignoring case, so "exa" matches "my.example.com". A null value is treated as
        /// empty.
        /// </summary>
        private static bool Matches(string value, string search)
        {
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A page size of zero or less falls back to AppSettings.PageSize, and a page of zero or
        /// less to 1. Page 3 with size 20 skips 40 rows and takes 20.
        /// </summary>
        private static IEnumerable<T> Page<T>(IEnumerable<T> rows, PaginationDto page)
        {
            var pageSize = page.PageSize > 0 ? page.PageSize : AppSettings.PageSize;
            var current = page.CurrentPage > 0 ? page.CurrentPage : 1;
            return rows.Skip((current - 1) * pageSize).Take(pageSize);
        }

        private static MailDomainDto ToDto(UnitOfWorkScope scope, MailDomain mailDomain)
        {
            var dto = mailDomain.MapTo<MailDomainDto>();
            // The mailbox count is queried through the caller's scope, so that scope must still be
            // open.
            dto.TotalMailboxes = scope.Repository<MailBox>().Where(m => m.MailDomainId == mailDomain.MailDomainId).Count();
            return dto;
        }

        private static MailBoxDto ToDto(MailBox mailBox)
        {
            // The password is cleared and the address built as name@domain.
            var dto = mailBox.MapTo<MailBoxDto>();
            dto.Password = null;
            dto.EmailAddress = mailBox.MailBoxName + "@" + mailBox.MailDomainName;
            return dto;
        }

        #endregion
    }
}
