/*
 * Stores resource-mailbox records and their delegate, booking-policy and policy-setting rows
 * through the shared DbRepository, then hands the Exchange-side work to a background queue through
 * Endpoints.StartBackgroundTaskMessageQueue. Write methods add, remove or change rows inside a
 * UnitOfWorkScope and call Complete. Only after that do they queue a message carrying a generated
 * row id, the login user and a command or role-type constant. AddExchangeResourceMailbox queues
 * only when the new row has a positive id. Read methods query the repository and copy entity
 * fields into DTOs by hand or with AutoMapper. Every public method logs failures through HC_Logger
 * with GetFaultMessage and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using HC.Common.HC.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Utilities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class Office365ResourceMailboxTransaction : TransactionBase, IOffice365ResourceMailboxTransaction
    {
        /// <summary>
        /// Backing field for Endpoints; it stays null until the first read or an explicit
        /// assignment.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Queue entry point that every write method uses to hand work to background processing.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            // The first read creates an EndpointsTransaction, and later reads reuse it. Assigning
            // null through the setter makes the next read build a fresh one.
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            // Lets a different IEndpointsTransaction be supplied before any write method runs,
            // replacing the default one.
            set { _endpoints = value; }
        }

        /// <summary>
        /// Finds a mail domain row by exact name that belongs either to this client or to owner 0,
        /// and returns the first match or null when none matches. No ordering is applied, so if a
        /// client-owned row and an owner-0 row share the name, the repository's order decides which
        /// one comes back.
        /// </summary>
        private ExchangeMailDomain GetExgDomainDetails(string domainName, int clientId)
        {
            var exgMailDomain = DbRepository.ExchangeMailDomains
                .FirstOrDefault(x => x.MailDomain == domainName && (x.OwnerId == clientId || x.OwnerId == 0));

            return exgMailDomain;
        }

        /// <summary>
        /// Returns the organization with this id, or null when no row has it. Callers in this class
        /// read SystemName from the result without a null check, so they need the row to exist.
        /// </summary>
        private Organization GetOrganizationDetails(int organizationId)
        {
            var organizationDet = DbRepository.Organizations.FirstOrDefault(x => x.OrganizationId == organizationId);
            return organizationDet;
        }

        /// <summary>
        /// Returns the country whose CountryId equals the argument, or null.
        /// AddExchangeResourceMailbox passes the request's TimeZoneId as this key and then reads
        /// TimeZoneId from the row it gets back.
        /// </summary>
        private Country GetCountryDetails(int countryId)
        {
            var country = DbRepository.Countries.FirstOrDefault(x => x.CountryId == countryId);
            return country;
        }

        /// <summary>
        /// Creates the resource mailbox record and queues its provisioning. The domain,
        /// organization and country lookups must all find a row, because their fields are read
        /// without null checks; a missing row ends in an exception that the handlers log and
        /// rethrow. The input DTO is returned as received, and the new row id is not copied back
        /// into it.
        /// </summary>
        public ExchangeResourceMailboxDto AddExchangeResourceMailbox(ExchangeResourceMailboxDto exgMailboxDetails)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // One GUID string tags both the stored row and the queued message as
                    // OperationId, so the same value links the database record to the background
                    // operation.
                    var toBeCreated = Guid.NewGuid().ToString();
                    // Every occurrence of the AT_THE_RATE constant is removed from MailDomainName
                    // before the lookup. The stored MailDomain is later rejoined to UserName, so
                    // UserName "room1" with domain D gives "room1" + AT_THE_RATE + D as
                    // PrimaryEmailAddress.
                    var clientDomain = GetExgDomainDetails(
                        exgMailboxDetails.MailDomainName.Replace(HC_CommonConstants.AT_THE_RATE, string.Empty),
                        exgMailboxDetails.ClientId);
                    var organizationDetails = GetOrganizationDetails(exgMailboxDetails.OrganizationId);
                    // Keyed by TimeZoneId, not by a country id; the row found is read only for its
                    // TimeZoneId when the message is built.
                    var country = GetCountryDetails(exgMailboxDetails.TimeZoneId);
                    // UserType, account type and vendor are fixed constants.
                    // OrganizationalUnitName is the organization's SystemName when OUCreation
                    // equals OU_Parent_level, and the requested name otherwise. Identity is
                    // DisplayName alone when UserNamePrefix is null or empty. Otherwise it is the
                    // prefix, SINGLE_BACK_SLASH and DisplayName; prefix "ab" and name "Room 1"
                    // give "ab" + separator + "Room 1". The row starts active, with IsSuccessful
                    // and IsOperationCompleted false, so the external creation is recorded as
                    // still pending.
                    var exchangeResourceMailbox = new ExchangeMailbox
                    {
                        UserType = HC_CommonConstants.UTYPE_RESOURCE_MAILBOX,
                        MailboxType = exgMailboxDetails.MailboxType,
                        AccountTypeId = HC_AccountConstants.EXCHANGE_DELEGATE_ACCOUNT_ID,
                        ManagedBy = exgMailboxDetails.ManagedBy,
                        DisplayName = exgMailboxDetails.DisplayName,
                        ClientId = exgMailboxDetails.ClientId,
                        OrganizationId = exgMailboxDetails.OrganizationId,
                        VendorId = HC_AccountConstants.VENDOR_ID,
                        SamAccountName = exgMailboxDetails.UserName,
                        Name = exgMailboxDetails.UserName,
                        ProhibitSendReceiveQuotaGb = exgMailboxDetails.ProhibitSendReceiveQuota,
                        ProhibitSendQuotaGb = exgMailboxDetails.ProhibitSendQuota,
                        IssueWarningQuotaGb = exgMailboxDetails.WarningQuota,
                        OrganizationalUnitName =
                            exgMailboxDetails.OUCreation == HC_CompanyConstants.OU_Parent_level
                                ? organizationDetails.SystemName
                                : exgMailboxDetails.OrganizationalUnitName,
                        TimeZoneId = exgMailboxDetails.TimeZoneId,
                        UserNamePrefix = exgMailboxDetails.UserNamePrefix,
                        OuCreationType = exgMailboxDetails.OUCreation,
                        PrimaryEmailAddress = exgMailboxDetails.UserName + HC_CommonConstants.AT_THE_RATE + clientDomain.MailDomain,
                        Identity = string.IsNullOrEmpty(exgMailboxDetails.UserNamePrefix)
                            ? exgMailboxDetails.DisplayName
                            : exgMailboxDetails.UserNamePrefix + HC_CommonConstants.SINGLE_BACK_SLASH + exgMailboxDetails.DisplayName,
                        IsActive = true,
                        IsSuccessful = false,
                        OperationId = toBeCreated,
                        IsOperationCompleted = false,
                        IsLyncEmailAccount = false,
                        ExchangeMailDomainId = clientDomain.MailDomainId,
                        CreatedBy = exgMailboxDetails.LoginUserId,
                    };

                    // The returned entity's ExchangeMailboxId is checked only after
                    // scope.Complete() has run, so the test below sees whatever key the row holds
                    // at that point.
                    var mbx = DbRepository.ExchangeMailboxes.Add(exchangeResourceMailbox);
                    scope.Complete();
                    // A message is queued only for a positive ExchangeMailboxId. With 0, nothing
                    // is queued, no error is raised, and the input DTO is still returned.
                    if (mbx.ExchangeMailboxId > default(int))
                    {
                        DbRepository.Attach(clientDomain);
                        // Two message fields differ from the stored row. MailboxId is the prefix
                        // when one is set and DisplayName otherwise, while the row's Identity
                        // joins both. OrganizationalUnitName is always the organization's
                        // SystemName, whatever OUCreation chose for the row. TimeZoneId comes from
                        // the country row rather than straight from the request.
                        Endpoints.StartBackgroundTaskMessageQueue(new OrgDataPush
                        {
                            MailboxId = string.IsNullOrEmpty(exgMailboxDetails.UserNamePrefix) ? exgMailboxDetails.DisplayName : exgMailboxDetails.UserNamePrefix,
                            ManagedBy = mbx.ManagedBy,
                            SubscriberID = HC_AccountConstants.VENDOR_ID,
                            ExchangeMailboxId = mbx.ExchangeMailboxId,
                            EmailDomain = clientDomain.MailDomain,
                            RecipientType = mbx.UserType,
                            ClientId = exgMailboxDetails.ClientId,
                            IssueWarningQuotaGb = exgMailboxDetails.WarningQuota,
                            ProhibitSendQuotaGb = exgMailboxDetails.ProhibitSendQuota,
                            ProhibitSendReceiveQuotaGb = exgMailboxDetails.ProhibitSendReceiveQuota,
                            Type = HC_CommonConstants.TYPE_OF_RESOURCE_MAILBOX,
                            OUCreationType = exgMailboxDetails.OUCreation,
                            OrganizationalUnitName = organizationDetails.SystemName,
                            TimeZoneId = country.TimeZoneId,
                            LoginUserId = exgMailboxDetails.LoginUserId,
                            OperationId = toBeCreated,
                            OrganizationId = exgMailboxDetails.OrganizationId,
                            ExchangeMailDomainId = clientDomain.MailDomainId
                        });
                    }
                    // Returned unchanged, so callers get neither the ExchangeMailboxId nor the
                    // OperationId from this method.
                    return exgMailboxDetails;
                }
            }
            catch (ApplicationException meEx)
            {
                // Both handlers log through HC_Logger and rethrow with a bare throw, which keeps
                // the original stack trace. The ApplicationException handler has to stay before
                // the general Exception one, because a catch for a derived type placed after its
                // base does not compile. The same pair of handlers ends every public method below.
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        public ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null)
        {
            try
            {
                // Takes the first statistics row of the mailbox with no ordering applied. The
                // static AutoMapper Mapper needs a map for this entity-to-DTO pair configured
                // before the call.
                var exchangeMailboxStats = DbRepository.ExgMailboxStats.FirstOrDefault(x => x.ExchangeMailboxId == mailboxId);
                return Mapper.Map<ExchangeMailboxStatsDto>(exchangeMailboxStats);
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the detail view of one mailbox. When the mailbox is missing, or exists without an
        /// ExchangeMailboxDetail, an empty DTO with default values comes back instead of null, so
        /// callers can't tell those cases apart with a null check.
        /// </summary>
        public ExchangeResourceMailboxDto GetResourceMailboxDetails(int exgMailboxId)
        {
            try
            {
                var mailboxDetail = DbRepository.ExchangeMailboxes.FirstOrDefault(x => x.ExchangeMailboxId == exgMailboxId);
                ExchangeResourceMailboxDto exgMailboxDetails = new ExchangeResourceMailboxDto();
                // The organization is fetched only when the mailbox exists. Inside the branch
                // below it must have been found, because its SystemName is read to choose the OU
                // name.
                var organizationDetails = mailboxDetail != null ? GetOrganizationDetails(mailboxDetail.OrganizationId) : null;
                if (mailboxDetail != null && mailboxDetail.ExchangeMailboxDetail != null)
                {
                    var timeZoneDetails = GetCountryDetails(mailboxDetail.ExchangeMailboxDetail.TimeZoneId);

                    // The ExchangeMailDomain navigation must be set for every mailbox that reaches
                    // this branch, since MailDomain is read from it directly.
                    exgMailboxDetails.MailDomainName = mailboxDetail.ExchangeMailDomain.MailDomain;
                    exgMailboxDetails.WarningQuota = mailboxDetail.IssueWarningQuotaGb;
                    exgMailboxDetails.ProhibitSendQuota = mailboxDetail.ProhibitSendQuotaGb;
                    exgMailboxDetails.ProhibitSendReceiveQuota = mailboxDetail.ProhibitSendReceiveQuotaGb;
                    exgMailboxDetails.DisplayName = mailboxDetail.DisplayName;
                    exgMailboxDetails.UserNamePrefix = mailboxDetail.UserNamePrefix;
                    exgMailboxDetails.UserName = mailboxDetail.UserName;
                    exgMailboxDetails.ManagedBy = mailboxDetail.ManagedBy;
                    // The stored OU name is replaced by the organization's SystemName when it is
                    // null or equals PREFIX_LITERAL followed by that SystemName. With SystemName
                    // "Org1", a stored PREFIX_LITERAL + "Org1" shows as "Org1", and any other
                    // stored name is shown as it is.
                    exgMailboxDetails.OrganizationalUnitName =
                                                                (mailboxDetail.OrganizationalUnitName == null || mailboxDetail.OrganizationalUnitName == HC_CommonConstants.PREFIX_LITERAL + organizationDetails.SystemName) ? organizationDetails.SystemName : mailboxDetail.OrganizationalUnitName;
                    exgMailboxDetails.OUCreation = mailboxDetail.OuCreationType;
                    // TimeZoneId is read from the detail row, not from the mailbox row itself.
                    exgMailboxDetails.TimeZoneId = mailboxDetail.ExchangeMailboxDetail.TimeZoneId;
                    exgMailboxDetails.PrimaryEmailAddress = mailboxDetail.PrimaryEmailAddress;
                    exgMailboxDetails.ManagedBy = mailboxDetail.ManagedBy;
                    exgMailboxDetails.UserType = mailboxDetail.UserType;
                    // Type and UserType both receive the mailbox's UserType value.
                    exgMailboxDetails.Type = mailboxDetail.UserType;
                    exgMailboxDetails.AccountTypeId = mailboxDetail.AccountTypeId;
                    exgMailboxDetails.ExchangeMailboxId = mailboxDetail.ExchangeMailboxId;
                    exgMailboxDetails.OrganizationId = mailboxDetail.OrganizationId;

                    exgMailboxDetails.LastStatisticsRefreshed = mailboxDetail.LastStatisticsRefreshed;
                    // StatsList is always created in this branch, so it is non-null whenever the
                    // detail row exists. It holds default values when the mailbox has no
                    // statistics rows.
                    exgMailboxDetails.StatsList = new ExchangeMailboxStatsDto();

                    // Only the first statistics row counts, with no ordering applied. Its
                    // TotalItemSize, cast to double, goes through Statistics.BytesToMega into
                    // DiskUsedMB.
                    if (mailboxDetail.ExchangeMailboxStatistics.Any())
                    {
                        exgMailboxDetails.StatsList.DiskUsedMB = Statistics.BytesToMega((double)mailboxDetail.ExchangeMailboxStatistics.FirstOrDefault().TotalItemSize);
                    }
                }
                return exgMailboxDetails;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Lists every resource mailbox of one organization. The organization must exist, since its
        /// SystemName is copied into searchDetails.OrganizationName, which changes the caller's own
        /// object.
        /// </summary>
        public ExchangeResourceMailboxesDto GetAllExchangeResourceMailboxes(ExchangeResourceMailboxSearchDto searchDetails)
        {
            try
            {
                var orgDetails = DbRepository.Organizations.FirstOrDefault(x => x.OrganizationId == searchDetails.OrganizationId);
                searchDetails.OrganizationName = orgDetails.SystemName;
                // Only OrganizationId and the resource user type filter the rows. ToList runs the
                // query once, and no paging or sorting is applied here.
                var exgMailboxesDetails =
                    DbRepository.ExchangeMailboxes.Where(
                        x => x.OrganizationId == searchDetails.OrganizationId &&
                        x.UserType == HC_CommonConstants.UTYPE_RESOURCE_MAILBOX).ToList();

                ExchangeResourceMailboxesDto exgMailboxesList = new ExchangeResourceMailboxesDto();
                // AutoMapper maps the materialized list in memory. ItemsCount is the full number
                // of rows read, so an organization without resource mailboxes gives an empty list
                // and 0.
                exgMailboxesList.ExchangeResourceMailboxs = Mapper.Map<IEnumerable<ExchangeResourceMailboxDto>>(exgMailboxesDetails);
                exgMailboxesList.ItemsCount = exgMailboxesDetails.Count;

                return exgMailboxesList;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the identifying and routing fields of one mailbox. When a unit of work is
        /// supplied, the read goes through that unit of work's repository; otherwise it goes
        /// through DbRepository. A missing mailbox yields an empty DTO rather than null.
        /// </summary>
        public ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null)
        {
            try
            {
                var exgMailbox = uow != null ?
                                    uow.Repository<ExchangeMailbox>().FirstOrDefault(x => x.ExchangeMailboxId == exgMailboxId)
                                    : DbRepository.ExchangeMailboxes.FirstOrDefault(x => x.ExchangeMailboxId == exgMailboxId);

                ExgMailboxDto exgMailbDto = new ExgMailboxDto();
                if (exgMailbox != null)
                {
                    // ExchangeMailDomain must be set on any mailbox found. SubscriberID is filled
                    // from the row's VendorId, the same field AddExchangeResourceMailbox fills
                    // with VENDOR_ID.
                    exgMailbDto.MaildomainName = exgMailbox.ExchangeMailDomain.MailDomain;
                    exgMailbDto.UserName = exgMailbox.UserName;
                    exgMailbDto.SubscriberID = exgMailbox.VendorId;
                    exgMailbDto.ExchangeMailboxId = exgMailbox.ExchangeMailboxId;
                    exgMailbDto.ClientId = exgMailbox.ClientId;
                    exgMailbDto.ExchangeMailDomainId = exgMailbox.ExchangeMailDomainId;
                }

                return exgMailbDto;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Records the requested advanced settings, plus an optional role assignment, and queues
        /// one notification for this mailbox. The request object is returned as it came in, and
        /// generated ids are not written back into it.
        /// </summary>
        public UserMailboxAdvancedPropertiesDto UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // ExchangePlan 0 means unset and becomes PER_USER_EXG_LITE_PLANID; any other
                    // value is kept as it is. MailTipMessage is stored only when IsMailTipEnabled
                    // is true, so a tip sent with the flag off is stored as null.
                    var mailboxDetailEntity = new ExchangeMailboxDetail()
                    {
                        ExchangeMailboxId = mailboxAdvancedProperties.ExchangeMailboxId,
                        ActiveSync = mailboxAdvancedProperties.ActiveSync,
                        OWA = mailboxAdvancedProperties.OWA,
                        MAPI = mailboxAdvancedProperties.MAPI,
                        POP = mailboxAdvancedProperties.POP,
                        IMAP = mailboxAdvancedProperties.IMAP,
                        ForwardingEmailAddress = mailboxAdvancedProperties.ForwardingEmailAddress,
                        IsDeliverToMailBoxAndForward = mailboxAdvancedProperties.IsDeliverToMailBoxAndForward,
                        IsHiddenFromGAL = mailboxAdvancedProperties.IsHiddenFromGAL,
                        IsMailTipEnabled = mailboxAdvancedProperties.IsMailTipEnabled,
                        ExchangePlanExchangePlanTypeId = mailboxAdvancedProperties.ExchangePlan == 0 ? HC_CompanyConstants.PER_USER_EXG_LITE_PLANID : mailboxAdvancedProperties.ExchangePlan,
                        MailTipMessage = mailboxAdvancedProperties.IsMailTipEnabled ? mailboxAdvancedProperties.MailTip : null,
                        PerMbxStorageLimit = mailboxAdvancedProperties.PerMbxStorageLimit,
                        IsArchivalEnabled = mailboxAdvancedProperties.IsArchivalEnabled,
                        MasterOrgArchiveId = mailboxAdvancedProperties.MasterOrgArchiveId,
                        MasterOrgArchiveSizeInGB = mailboxAdvancedProperties.MasterOrgArchiveSizeInGB,
                        IsAutoExpandingArchivalEnabled = mailboxAdvancedProperties.IsAutoExpandingArchivalEnabled,
                        IsLaptopMbx = mailboxAdvancedProperties.IsLaptopMbx,
                        IsMsOutlookEnabled = mailboxAdvancedProperties.IsMsOutlookEnabled,
                        IsMobileDevice = mailboxAdvancedProperties.IsMobileDevice,
                        IsAndroidMobileDevice = mailboxAdvancedProperties.IsAndroidMobileDevice,
                        IsWebAccAccess = mailboxAdvancedProperties.IsWebAccAccess,
                    };

                    // Added with no lookup of existing rows, so each call adds one more detail row
                    // for the mailbox. The new row's ExchangeMailboxDetailId is what the
                    // notification points to.
                    DbRepository.ExchangeMailboxDetails.Add(mailboxDetailEntity);

                    AdUserMailboxRole mailboxRoleDetailEntity = null;
                    // A role is built and saved with the detail row only for a positive LoginRoleId.
                    // When none is built, the message carries 0 as the role update id.
                    if (mailboxAdvancedProperties.LoginRoleId > 0)
                    {
                        mailboxRoleDetailEntity = new AdUserMailboxRole
                        {
                            ExchangeMailboxId = mailboxAdvancedProperties.ExchangeMailboxId,
                            RoleId = (int)mailboxAdvancedProperties.LoginRoleId,
                            ExchangeRoleTypeId = HC_CompanyConstants.USER_ROLE_EXCHANGE_RESOURCE_MAILBOX
                        };
                        DbRepository.AdUserMailboxRoles.Add(mailboxRoleDetailEntity);
                    }
                    // Complete runs before the queue call. The ids placed in the message are
                    // therefore read from the rows as they stand after Complete, and an exception
                    // from Complete means nothing is queued.
                    scope.Complete();
                    // The message field takes a list even for one mailbox; here it holds only this
                    // ExchangeMailboxId.
                    var archiveList = new List<int> { mailboxAdvancedProperties.ExchangeMailboxId };
                    Endpoints.StartBackgroundTaskMessageQueue(new NotificationCreationMessage
                    {
                        ExchangeMailboxIds = archiveList,
                        ExchangeMBUpdateDetailId = mailboxDetailEntity.ExchangeMailboxDetailId,
                        LoginUserId = mailboxAdvancedProperties.LoginUserId,
                        AdUserMailboxRoleUpdateId = mailboxRoleDetailEntity != null ? mailboxRoleDetailEntity.AdUserMailboxRoleId : 0,
                        OS_Invoke_Priority = HC_CompanyConstants.OSINVOKE_RESOURCE_PRIORITY
                    });

                }
                return mailboxAdvancedProperties;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Records one delegate row per recipient and queues a single ADD command for the whole
        /// batch. ExchangeRecipients must hold at least one entry, because the message reads its
        /// ResourceMailboxRoleMangmentId from the first row. An empty list therefore ends in an
        /// exception after an empty AddRange, and that exception is logged and rethrown.
        /// </summary>
        public StatusDto AddDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                // Entities are built before the unit of work opens, and each is stamped with
                // DateTime.UtcNow at the moment it is built. The repository is not touched until
                // AddRange.
                var updateList = new List<ExUserExchangeDelegateRecipient>();
                foreach (var email in mbxDet.ExchangeRecipients)
                {
                    ExUserExchangeDelegateRecipient exchangeDelegateRecipient = new ExUserExchangeDelegateRecipient
                    {
                        ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                        RecipientPrimaryEmailId = email.EmailAddress,
                        RecipientUserName = email.UserName,
                        RecipientDomainName = email.DomainName,
                        CreatedDate = DateTime.UtcNow,
                    };

                    updateList.Add(exchangeDelegateRecipient);
                }

                using (var scope = new UnitOfWorkScope())
                {
                    // The whole batch is added within one scope. The message is queued only after
                    // Complete returns, so an exception there leaves nothing queued.
                    DbRepository.ExUserExchangeDelegateRecipients.AddRange(updateList);
                    scope.Complete();
                }

                // Only the first new row's id travels in the message, read after Complete. The
                // command constant and RoleType tell the receiver that these are delegate
                // additions.
                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.ADD_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = updateList.FirstOrDefault().ExUserExchangeDelegateRecipientId,
                    RoleType = HC_CompanyConstants.USER_ROLE_DELEGATE_MBX_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        public ResourceDelegateListDto GetDelegatesForResourceMailbox(int mailboxId)
        {
            try
            {
                // Reads every delegate row of the mailbox. When there are none, the result is an
                // empty list with ItemsCount 0, not null.
                var exdelegatedDetails = DbRepository.ExUserExchangeDelegateRecipients.Where(x => x.ExchangeMailboxId == mailboxId).ToList();

                ResourceDelegateListDto exDelegateList = new ResourceDelegateListDto();
                List<ResourceDelegatesDto> exdelegatedlist = new List<ResourceDelegatesDto>();

                // Only user name, email and domain are copied, so row ids do not reach this DTO.
                foreach (ExUserExchangeDelegateRecipient dele in exdelegatedDetails)
                {
                    ResourceDelegatesDto exDelegate = new ResourceDelegatesDto();

                    exDelegate.UserName = dele.RecipientUserName;
                    exDelegate.EmailId = dele.RecipientPrimaryEmailId;
                    exDelegate.DomainName = dele.RecipientDomainName;

                    exdelegatedlist.Add(exDelegate);
                }

                exDelegateList.Mailboxes = exdelegatedlist;
                exDelegateList.ItemsCount = exdelegatedDetails.Count;

                return exDelegateList;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the delegate rows picked by the recipients' ids, limited to this mailbox, and
        /// queues one REMOVE command. Ids that belong to another mailbox, or to no row, match
        /// nothing and are skipped without error. At least one row must match, because the message
        /// reads the first deleted row's id.
        /// </summary>
        public StatusDto RemoveDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                // RecipientId values are compared with ExUserExchangeDelegateRecipientId below, so
                // callers must send delegate row ids here, not mailbox ids.
                var exchangeResourceMbxIds = mbxDet.ExchangeRecipients.Select(x => x.RecipientId).ToList();
                // The matching entities are materialized before the scope opens, so RemoveRange
                // receives exactly the rows found here.
                var delegateList = DbRepository.ExUserExchangeDelegateRecipients.Where(x => x.ExchangeMailboxId == mbxDet.ExchangeMailboxId)
                    .Where(i => exchangeResourceMbxIds.Contains(i.ExUserExchangeDelegateRecipientId)).ToList();

                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExUserExchangeDelegateRecipients.RemoveRange(delegateList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.REMOVE_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = delegateList.FirstOrDefault().ExUserExchangeDelegateRecipientId,
                    RoleType = HC_CompanyConstants.USER_ROLE_DELEGATE_MBX_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Adds one policy row per recipient, tagged EntityType InPolicy and action BookInPolicy.
        /// It then queues one ADD command with role type USER_ROLE_BOOKINPOLICY_PRIORITY. As with
        /// delegates, the first new row's id is the only row reference sent, so the recipient list
        /// must not be empty.
        /// </summary>
        public StatusDto AddResourceMailboxBookInPolicyRequest(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var updateList = new List<ExResourceMboxPolicy>();
                foreach (var email in mbxDet.ExchangeRecipients)
                {
                    ExResourceMboxPolicy exMboxPolicy = new ExResourceMboxPolicy
                    {
                        ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                        RecipientPrimaryEmailId = email.EmailAddress,
                        RecipientUserName = email.UserName,
                        RecipientDomainName = email.DomainName,
                        EntityType = HC_CompanyConstants.ExEntityConstants.InPolicy,
                        EntityActionType = HC_CompanyConstants.EntityActionConstants.BookInPolicy,
                    };
                    updateList.Add(exMboxPolicy);
                }

                using (var scope = new UnitOfWorkScope())
                {
                    // Book-in, request-in and out-of-policy rows share the ExResourceMboxPolicies
                    // set; EntityType and EntityActionType are what tell them apart.
                    DbRepository.ExResourceMboxPolicies.AddRange(updateList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.ADD_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = updateList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_BOOKINPOLICY_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns every InPolicy row of the mailbox, whatever its EntityActionType, in the
        /// repository's order. The rows go into ResourceBookPolicyUsers, and ItemsCount is the row
        /// count.
        /// </summary>
        public PolicyUserListDto GetResourceMailboxBookInPolicyUsers(int mailboxId)
        {
            try
            {
                var exdelegatedDetails = DbRepository.ExResourceMboxPolicies.Where(x => x.ExchangeMailboxId == mailboxId &&
                    x.EntityType == HC_CompanyConstants.ExEntityConstants.InPolicy).ToList();

                PolicyUserListDto exDelegateList = new PolicyUserListDto();
                List<PolicyUsersDto> exdelegatedlist = new List<PolicyUsersDto>();

                foreach (ExResourceMboxPolicy dele in exdelegatedDetails)
                {
                    PolicyUsersDto exDelegate = new PolicyUsersDto();

                    exDelegate.UserName = dele.RecipientUserName;

                    exDelegate.EmailId = dele.RecipientPrimaryEmailId;
                    exDelegate.DomainName = dele.RecipientDomainName;

                    exdelegatedlist.Add(exDelegate);
                }

                exDelegateList.ResourceBookPolicyUsers = exdelegatedlist;
                exDelegateList.ItemsCount = exdelegatedDetails.Count;

                return exDelegateList;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Removes this mailbox's InPolicy rows whose ExResourceMboxPolicyId matches a recipient's
        /// RecipientId. The EntityType filter keeps out-of-policy rows from being deleted by this
        /// call even when their ids are sent. At least one row must match, because the message
        /// reads the first deleted row's id.
        /// </summary>
        public StatusDto RemoveResourceMailboxBookInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var exchangeResourceMbxIds = mbxDet.ExchangeRecipients.Select(x => x.RecipientId).ToList();
                var policyList = DbRepository.ExResourceMboxPolicies.Where(x =>
                        x.ExchangeMailboxId == mbxDet.ExchangeMailboxId && x.EntityType == HC_CompanyConstants.ExEntityConstants.InPolicy)
                    .Where(i => exchangeResourceMbxIds.Contains(i.ExResourceMboxPolicyId))
                    .ToList();

                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExResourceMboxPolicies.RemoveRange(policyList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.REMOVE_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = policyList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_BOOKINPOLICY_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Works like the book-in adder, but the rows carry action RequestInPolicy while EntityType
        /// stays InPolicy. The message's role type is USER_ROLE_REQUESTINPOLICY_PRIORITY, and the
        /// same non-empty rule applies to ExchangeRecipients.
        /// </summary>
        public StatusDto AddResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var updateList = new List<ExResourceMboxPolicy>();
                foreach (var email in mbxDet.ExchangeRecipients)
                {
                    ExResourceMboxPolicy exMboxPolicy = new ExResourceMboxPolicy
                    {
                        ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                        RecipientPrimaryEmailId = email.EmailAddress,
                        RecipientUserName = email.UserName,
                        RecipientDomainName = email.DomainName,
                        EntityType = HC_CompanyConstants.ExEntityConstants.InPolicy,
                        EntityActionType = HC_CompanyConstants.EntityActionConstants.RequestInPolicy,
                    };
                    updateList.Add(exMboxPolicy);
                }
                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExResourceMboxPolicies.AddRange(updateList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.ADD_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = updateList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_REQUESTINPOLICY_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Selects this mailbox's InPolicy rows without looking at EntityActionType. It places them
        /// in ResourceRequestPolicyUsers, with ItemsCount set to the number of rows read.
        /// </summary>
        public PolicyUserListDto GetResourceMailboxRequestInPolicyUsers(int mailboxId)
        {
            try
            {
                var exdelegatedDetails = DbRepository.ExResourceMboxPolicies.Where(x => x.ExchangeMailboxId == mailboxId &&
                    x.EntityType == HC_CompanyConstants.ExEntityConstants.InPolicy).ToList();

                PolicyUserListDto exDelegateList = new PolicyUserListDto();
                List<PolicyUsersDto> exdelegatedlist = new List<PolicyUsersDto>();

                foreach (ExResourceMboxPolicy dele in exdelegatedDetails)
                {
                    PolicyUsersDto exDelegate = new PolicyUsersDto();

                    exDelegate.UserName = dele.RecipientUserName;
                    exDelegate.EmailId = dele.RecipientPrimaryEmailId;
                    exDelegate.DomainName = dele.RecipientDomainName;

                    exdelegatedlist.Add(exDelegate);
                }

                exDelegateList.ResourceRequestPolicyUsers = exdelegatedlist;
                exDelegateList.ItemsCount = exdelegatedDetails.Count;

                return exDelegateList;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes matching InPolicy rows of this mailbox whatever their action type, then queues a
        /// REMOVE command typed for request-in policy. The id matching and the need for at least
        /// one match are the same as in the book-in remover.
        /// </summary>
        public StatusDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var exchangeResourceMbxIds = mbxDet.ExchangeRecipients.Select(x => x.RecipientId).ToList();
                var policyList = DbRepository.ExResourceMboxPolicies.Where(x =>
                        x.ExchangeMailboxId == mbxDet.ExchangeMailboxId && x.EntityType == HC_CompanyConstants.ExEntityConstants.InPolicy)
                    .Where(i => exchangeResourceMbxIds.Contains(i.ExResourceMboxPolicyId))
                    .ToList();

                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExResourceMboxPolicies.RemoveRange(policyList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.REMOVE_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = policyList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_REQUESTINPOLICY_PRIORITY
                });
                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Out-of-policy adder: its rows carry EntityType OutPolicy and action OutOfPolicy, and the
        /// message's role type is USER_ROLE_OUTOFPOLICY_PRIORITY. An empty recipient list fails
        /// when the first row's id is read for the message.
        /// </summary>
        public StatusDto AddResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var updateList = new List<ExResourceMboxPolicy>();
                foreach (var email in mbxDet.ExchangeRecipients)
                {
                    ExResourceMboxPolicy exMboxPolicy = new ExResourceMboxPolicy
                    {
                        ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                        RecipientPrimaryEmailId = email.EmailAddress,
                        RecipientUserName = email.UserName,
                        RecipientDomainName = email.DomainName,
                        EntityType = HC_CompanyConstants.ExEntityConstants.OutPolicy,
                        EntityActionType = HC_CompanyConstants.EntityActionConstants.OutOfPolicy,
                    };
                    updateList.Add(exMboxPolicy);
                }
                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExResourceMboxPolicies.AddRange(updateList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.ADD_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = updateList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_OUTOFPOLICY_PRIORITY
                });
                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Lists only OutPolicy rows of the mailbox into ResourceOutOfPolicyUsers, so rows added by
        /// the in-policy methods never appear here.
        /// </summary>
        public PolicyUserListDto GetResourceMailboxOutPolicyUsers(int mailboxId)
        {
            try
            {
                var exdelegatedDetails = DbRepository.ExResourceMboxPolicies.Where(x => x.ExchangeMailboxId == mailboxId &&
                    x.EntityType == HC_CompanyConstants.ExEntityConstants.OutPolicy).ToList();

                PolicyUserListDto exDelegateList = new PolicyUserListDto();
                List<PolicyUsersDto> exdelegatedlist = new List<PolicyUsersDto>();

                foreach (ExResourceMboxPolicy dele in exdelegatedDetails)
                {
                    PolicyUsersDto exDelegate = new PolicyUsersDto();
                    exDelegate.UserName = dele.RecipientUserName;

                    exDelegate.EmailId = dele.RecipientPrimaryEmailId;
                    exDelegate.DomainName = dele.RecipientDomainName;

                    exdelegatedlist.Add(exDelegate);
                }

                exDelegateList.ResourceOutOfPolicyUsers = exdelegatedlist;
                exDelegateList.ItemsCount = exdelegatedDetails.Count;

                return exDelegateList;
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Limited to this mailbox's OutPolicy rows, so in-policy ids passed in match nothing. The
        /// REMOVE message again carries the first deleted row's id, which needs at least one match.
        /// </summary>
        public StatusDto RemoveResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            try
            {
                var exchangeResourceMbxIds = mbxDet.ExchangeRecipients.Select(x => x.RecipientId).ToList();
                var policyList = DbRepository.ExResourceMboxPolicies.Where(x =>
                    x.ExchangeMailboxId == mbxDet.ExchangeMailboxId && x.EntityType == HC_CompanyConstants.ExEntityConstants.OutPolicy)
                    .Where(i => exchangeResourceMbxIds.Contains(i.ExResourceMboxPolicyId))
                    .ToList();

                using (var scope = new UnitOfWorkScope())
                {
                    DbRepository.ExResourceMboxPolicies.RemoveRange(policyList);
                    scope.Complete();
                }

                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.REMOVE_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxDet.ExchangeMailboxId,
                    LoginUserId = mbxDet.LoginUserId,
                    ResourceMailboxRoleMangmentId = policyList.FirstOrDefault().ExResourceMboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_OUTOFPOLICY_PRIORITY
                });
                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the booking settings from the request onto every ExUserMailboxPolicy row of the
        /// mailbox and queues one UPDATE command. The rows are read before the scope opens and
        /// changed inside it. The mailbox needs at least one policy row: with none, the loop does
        /// nothing and reading the first row's id for the message throws.
        /// </summary>
        public StatusDto UpdateResourceMaiboxPolicySettings(ResourceMailboxPropertiesDto mbxProperties)
        {
            try
            {
                var exmboxPolicies = DbRepository.ExUserMailboxPolicies.Where(x => x.ExchangeMailboxId == mbxProperties.ExchangeMailboxId).ToList();

                using (var scope = new UnitOfWorkScope())
                {
                    // Each row gets the same ten setting values plus its own ModifiedDate.
                    // DateTime.UtcNow is read once per row, so the timestamps can differ slightly.
                    // No row is created, so a mailbox without policy rows gains none here.
                    for (int count = 0; count < exmboxPolicies.Count; count++)
                    {
                        exmboxPolicies[count].ModifiedDate = DateTime.UtcNow;
                        exmboxPolicies[count].AutoAcceptAgent = mbxProperties.AutoAcceptAgent;
                        exmboxPolicies[count].AutoProcessMeetingRequests = mbxProperties.AutoProcessMeetingRequests;
                        exmboxPolicies[count].AcceptMeetingOnlyDuringWorkHrs = mbxProperties.AcceptMeetingOnlyDuringWorkHrs;
                        exmboxPolicies[count].DeclineDuplicateMeetings = mbxProperties.DeclineDuplicateMeetings;
                        exmboxPolicies[count].DeclineMeetingBeyondLimit = mbxProperties.DeclineMeetingBeyondLimit;
                        exmboxPolicies[count].MaxMeetingLimit = mbxProperties.MaxMeetingLimit;
                        exmboxPolicies[count].DeclineConflictingRecurringMeetings = mbxProperties.DeclineConflictingRecurringMeetings;
                        exmboxPolicies[count].DeclineConflictingMeetings = mbxProperties.DeclineConflictingMeetings;
                        exmboxPolicies[count].AutomatedMeetingProcessing = mbxProperties.AutomatedMeetingProcessing;
                        exmboxPolicies[count].AddConfirmationToMeeting = mbxProperties.AddConfirmationToMeeting;
                    }

                    scope.Complete();
                }

                // The message names only the first policy row in list order. The UPDATE command
                // and RoleType identify it as a policy-settings change for this mailbox.
                Endpoints.StartBackgroundTaskMessageQueue(new ResourceMailboxOsInvokeList
                {
                    OsCommand = HC_CompanyConstants.UPDATE_POWERSHELL_COMMAND,
                    ExchangeMailboxId = mbxProperties.ExchangeMailboxId,
                    LoginUserId = mbxProperties.LoginUserId,
                    ResourceMailboxRoleMangmentId = exmboxPolicies.FirstOrDefault().ExUserMailboxPolicyId,
                    RoleType = HC_CompanyConstants.USER_ROLE_RESOURCE_MAILBOX_POLICY_PRIORITY
                });

                return new StatusDto { IsSuccess = true };
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the first policy row of the mailbox, in no set order, mapped by AutoMapper. If
        /// several rows exist, only that one is read here, while the update method above writes the
        /// same values to all of them.
        /// </summary>
        public ResourceMailboxPropertiesDto GetResourceMaiboxPolicySettings(int mailboxId)
        {
            try
            {
                var resourceMailboxProperties = DbRepository.ExUserMailboxPolicies.FirstOrDefault(x => x.ExchangeMailboxId == mailboxId);
                return Mapper.Map<ResourceMailboxPropertiesDto>(resourceMailboxProperties);
            }
            catch (ApplicationException meEx)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(meEx), meEx);
                throw;
            }
            catch (Exception ex)
            {
                HC_Logger.LogErrorTransaction(GetFaultMessage(ex), ex);
                throw;
            }
        }
    }
}
