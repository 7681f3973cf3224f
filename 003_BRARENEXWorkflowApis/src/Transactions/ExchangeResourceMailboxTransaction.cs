/*
 * Reads and updates resource mailboxes, each stored as a CExchangeMailbox row plus one or more
 * CExchangeDBMailbox rows linked by MapExchangeMailboxID. Booking options are kept as one setting
 * row per name, holding an integer value or, for message texts, a string value. Delegates and
 * booking policy users are CResourceResource rows, told apart by assignment flag and role. Each
 * public method opens its own unit of work, or uses one the caller passes in, queries with
 * GetDbSet and maps the rows into DTOs. Writes stage their changes and commit them with a single
 * SaveChanges, and relationship and setting rows are retired by setting MarkForDelete to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Autofac;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.DAL.Entities;
using System.Data.Entity;
using BRARENEX.Common.Constants;
using System.Net.Http;
using BRARENEX.DAL.Core.Base;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeResourceMailboxTransaction : ExchangeBaseTransaction, IExchangeResourceMailboxTransaction
    {
        public IEndpointsTransaction Endpoints { get; set; }

        public ITriggersTransaction Triggers { get; set; }

        #region Public_Methods

        /// <summary>
        /// GetResourceMailboxDetails
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        public ExchangeResourceMailboxDto GetResourceMailboxDetails(int exgMailboxId)
        {
            // Read-only query: this scope is never saved, and the using block disposes it on every
            // return path, including the two early null returns below.
            using (var uow = this.UowProvider.CreateUnitOfWorkScope(false, false))
            {
                // The CExchangeMailbox row supplies the user principal name, the display name and
                // the password-reset flag; a row flagged MarkForDelete is treated as absent.
                var dblocal = uow.GetDbSet<CExchangeMailbox>()
                    .Include(x => x.UserMailboxSettings)
                    .FirstOrDefault(x => x.ExchangeMailboxId == exgMailboxId && x.MarkForDelete == 0);

                // Several CExchangeDBMailbox rows can map to one mailbox id, so the newest is
                // taken, using UpdatedTime when it is set and CreatedTime otherwise. Resource, its
                // Subscription and the setting rows are loaded eagerly because the DTO below reads
                // all three from this one query.
                var dboExgMailbox =
                    uow.GetDbSet<CExchangeDBMailbox>()
                        .Include(x => x.Resource)
                        .Include(x => x.Resource.Subscription)
                        .Include(x => x.UserMailboxSettings)
                        .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                        .FirstOrDefault(x => x.MapExchangeMailboxID.Value == exgMailboxId && x.MarkForDelete == 0);

                // Checked before the relationship query because that query needs this row's
                // ResourceId.
                if (dboExgMailbox == null)
                    return null;

                // Relationship rows in which this mailbox's resource is the target. Every delegate
                // and policy flag in the DTO is computed from this one in-memory list, so those
                // flags need no further queries.
                var resourceresources =
                    uow.GetDbSet<CResourceResource>()
                        .Where( 
                              c => c.TargetResourceId == dboExgMailbox.ResourceId && c.MarkForDelete == 0)
                        .ToList();

                // Both rows are required. A mailbox that has only the DB row still returns null,
                // after the relationship query has already run.
                if (dblocal == null)
                {
                    return null;
                }
                // Boolean settings come back as the text "True" or "False": value 1 gives "True"
                // and any other value gives "False". Numeric settings come back as their number
                // text, and a missing setting as null; for example Exg_BookingWindowInDays stored
                // as 180 yields "180". Each lookup runs FirstOrDefault and then Single on the same
                // name, so two rows with one name in UserMailboxSettings make Single throw.
                // Delegates is true when any of the three delegate assignment flags is present.
                // HeldForModerationInPolicy uses the same Requestin test as RequestInPolicy, so
                // the two always match.
                return new ExchangeResourceMailboxDto()
                {
                    ResourceId = dboExgMailbox.ResourceId,
                    UserName = dblocal.UsrPrincipalName,
                    EmailAddress = dblocal.DisplayName,
                    Delegates = resourceresources.Where(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendOnBehalfOf || r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgFullMailboxAccess || r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendAs).Count() > 0 ? true : false,
                    BookInPolicy = resourceresources.Where(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && r.BitRoleId == (int)RoleTypes.Bookin).Count()>0? true:false,
                    RequestInPolicy = resourceresources.Where(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && r.BitRoleId == (int)RoleTypes.Requestin).Count() > 0 ? true : false,
                    RequestOutPolicy = resourceresources.Where(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && r.BitRoleId == (int)RoleTypes.Requestout).Count() > 0 ? true : false,
                    SubscriptionId = dboExgMailbox.Resource.Subscription.SubscriptionId,
                    ResourceDisplayName = dblocal.DisplayName,
                    AllowConflicts = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowConflicts") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowConflicts").UserMailboxSettingValue == 1).ToString() : null,
                    BookingWindowInDays = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_BookingWindowInDays") != null ?
                    dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_BookingWindowInDays").UserMailboxSettingValue.ToString() : null,
                    MaximumDurationInMinutes = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes") != null ?
                    dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes").UserMailboxSettingValue.ToString() : null,
                    AllowRecurringMeetings = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings").UserMailboxSettingValue == 1).ToString() : null,
                    EnforceSchedulingHorizon = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon").UserMailboxSettingValue == 1).ToString() : null,
                    ScheduleOnlyDuringWorkHours = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours").UserMailboxSettingValue == 1).ToString() : null,
                    MaximumConflictInstances = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances") != null ?
                    dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances").UserMailboxSettingValue.ToString() : null,
                    ProcessExternalMeetingMessage = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage").UserMailboxSettingValue == 1).ToString() : null,
                    AllowRecurringMeetingsConvertToInstance = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject").UserMailboxSettingValue == 1).ToString() : null,
                    EnableResponseDetails = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableResponseDetails") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableResponseDetails").UserMailboxSettingValue == 1).ToString() : null,
                    RemoveEmailBodyFromOrgMessage = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage").UserMailboxSettingValue == 1).ToString() : null,
                    AutoAcceptMeetings = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings").UserMailboxSettingValue == 1).ToString() : null,
                    AllowQualifiedResourcesForConflicts = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts").UserMailboxSettingValue == 1).ToString() : null,
                    ScheduleExternalMeetingMessages = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages").UserMailboxSettingValue == 1).ToString() : null,
                    EnableAddressLog = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableAddressLog") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableAddressLog").UserMailboxSettingValue == 1).ToString() : null,
                    IsPasswordResetRequired = dblocal.IsPasswordResetRequired,
                    HeldForModerationInPolicy = resourceresources.Where(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && r.BitRoleId == (int)RoleTypes.Requestin).Count() > 0 ? true : false,
                    ScheduleExternal = (SchedulingOptions?)dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternal")?.UserMailboxSettingValue,
                    DefaultStatusForInformation = (SchedulingStatusOptions?)dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForInformation")?.UserMailboxSettingValue,
                    DefaultStatusForWarning = (SchedulingStatusOptions?)dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForWarning")?.UserMailboxSettingValue,
                    DefaultStatusForReject = (SchedulingStatusOptions?)dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForReject")?.UserMailboxSettingValue,
                    DefaultMessageForInformation = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForInformation")?.UserMailboxSettingValue1,
                    DefaultMessageForWarning = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForWarning")?.UserMailboxSettingValue1,
                    DefaultMessageForReject = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForReject")?.UserMailboxSettingValue1,
                    AllowRecurringMeetingDuration = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetingsDuration") != null ?
                    (dboExgMailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetingsDuration").UserMailboxSettingValue == 1).ToString() : null,

                };
            }

        }

        /// <summary>
        ///  AddExchangeResourceMailbox
        /// </summary>
        /// <param name="exgMailboxDetails"></param>
        /// <returns></returns>
        public ExchangeResourceMailboxDto AddExchangeResourceMailbox(ExchangeResourceMailboxDto exgMailboxDetails)
        {
            // Creates a resource mailbox and attaches its billing plan in one unit of work, in
            // this order: billing and quota checks, then creation, then plan assignment, then a
            // single SaveChanges.
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                // A subscription id of no subscription (0 when none is chosen) has no balance type; the
                // plan lookup below refuses it with its reason.
                var balance = uow.GetDbSet<CSubscription>().FirstOrDefault(f => f.SubscriptionId == exgMailboxDetails.SubscriptionId)?.BalanceType;
                // The subscription's stored BalanceType is cast to TpBalanceType. An unknown
                // subscription id or a null column leaves balanceType null, and that null is
                // passed on to CreateResourceMailbox.
                TpBalanceType? balanceType = balance == null ? (TpBalanceType?)null : (TpBalanceType)balance;
                // Plan details are found by either the subscription id or the TP subscription id.
                // The resource mailbox quota and the auto-deduct flag taken from them feed both
                // checks below.
                var exchange = QBillingHelper.GetBillingPlanDetailsBySubscriptionIdOrTpSubscriptionId(uow, exgMailboxDetails.SubscriptionId, exgMailboxDetails.TpSubscriptionId);
                // Both quota checks run before CreateResourceMailbox, so any exception they raise
                // ends the method before a mailbox is created.
                QuotaValidation.CheckResourceMailboxQuota(uow, exgMailboxDetails.SubscriptionId, exgMailboxDetails.TpSubscriptionId, exchange.TpResourceMailboxQuota);
                QuotaValidation.CheckResourceMailboxesQuotaViolation(uow, exgMailboxDetails.SubscriptionId, exgMailboxDetails.TpSubscriptionId, exchange.TpResourceMailboxQuota, exchange.IsAutoDeductible);

                // The returned DTO replaces the request. Its ResourceId and PlanId are what the
                // plan assignment below reads, so creation must come before assignment.
                exgMailboxDetails = CreateResourceMailbox(exgMailboxDetails, exgMailboxDetails.ParentResourceId, exgMailboxDetails.SubscriptionId, uow, ResourceAccessTypes.CN, balanceType);

                // Assign AssignPlan to Resource
                var exgplanDetails = GetBillingPlanDetailById(exgMailboxDetails.PlanId);
                
                // This unit of work is passed in, so whatever the assignment stages on it is
                // committed together with the mailbox by the SaveChanges below.
                var resourcePlan = new AssignPlanToResourceTransaction().AssignPlanToResource(exgMailboxDetails.ResourceId,
                                                   exgplanDetails.UniqueIdentifier,
                                                   exgMailboxDetails.SubscriptionId,
                                                   null,
                                                   null,
                                                   exgplanDetails.ActivationNumberOfYears,
                                                   exgplanDetails.BillingFrequency,
                                                   exgMailboxDetails.CreatedByResourceId,
                                                   exgMailboxDetails.CreatedByDisplayName,
                                                   "Mailbox Plan", exgMailboxDetails.PlanId, uow, false);
                // Single commit point for the changes staged on this unit of work. An exception
                // before it leaves those staged changes uncommitted when the scope is disposed.
                uow.SaveChanges();
                return exgMailboxDetails;
            }
        }

        // Get UserStatistics
        public ExchangeMailboxStatsDto GetUserStatistics(int mailboxId, IUnitOfWork uow = null)
        {
            // newUow records whether this method owns the unit of work. One supplied by the caller
            // is used but never disposed here; one created here is disposed on both return paths.
            bool newUow = false;
            if (uow == null)
            {
                uow = UowProvider.CreateUnitOfWorkScope(false, false);
                newUow = true;
            }
            // Uses SingleOrDefault rather than the newest-first pick of GetResourceMailboxDetails,
            // so more than one live DB row mapped to the same mailbox id throws instead of
            // choosing one.
            var exchangeMailbox = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                f => f.MapExchangeMailboxID.Value == mailboxId && f.MarkForDelete == 0);

            if (exchangeMailbox == null)
            {
                // No using block covers this path, so an owned unit of work is released by hand
                // before the early return.
                if (newUow)
                    uow.Dispose();
                return null;
            }
            // The statistics are copied straight from the stored DB row and no other source is
            // queried. Error is an empty ErrorDto rather than null, so callers can read it without
            // a null test.
            var response = new ExchangeMailboxStatsDto()
            {
                Error = new ErrorDto(),
                TotalItemSize = exchangeMailbox.TotalItemSize,
                TotalDeletedItemSize = exchangeMailbox.TotalDeletedItemSize,
                LastMailboxLogonTime = exchangeMailbox.LastMailboxLogonTime,
                ItemCount = exchangeMailbox.ItemCount,
                DeletedItemCount = exchangeMailbox.DeletedItemCount,
                LastLogonTime = exchangeMailbox.LastLogonTime,
                LastLogoffTime = exchangeMailbox.LastLogoffTime,

            };
            if (newUow)
                uow.Dispose();
            return response;
        }

        // Get ALL Resource Mailboxes
        public ExchangeResourceMailboxesDto GetAllExchangeResourceMailboxes(ExchangeResourceMailboxSearchDto searchDetails)
        {

            // Lists a subscription's room and equipment mailboxes. It runs one mailbox query, then
            // in-memory filters for hidden, tag and name, then a total count, paging, and a single
            // batched policy query for the page.
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var resultMailboxes = new List<ExchangeResourceMailboxDto>();
                var subscription = uow.GetDbSet<CSubscription>().FirstOrDefault(x => x.SubscriptionId == searchDetails.SubscriptionId);

                // An unknown subscription id returns null rather than an empty result.
                if (subscription == null)
                {
                    return null;
                }
                // The mailbox kind comes from ResourceType only when the resource's
                // XdetachResourceType is CResource and a hosting server id is set, because &&
                // binds tighter than ?:. Otherwise it comes from the linked ExchangeMailbox's
                // MailboxType. A null UserStatus counts as active. Rows are ordered newest first
                // and materialized before DistinctBy, which keeps the first row per
                // MapExchangeMailboxID, that is the newest. All rows whose id is null collapse
                // into one.
                var exchangeResourceMailboxes = uow.GetDbSet<CExchangeDBMailbox>()
                                                    .Where(x => (x.Resource.XdetachResourceType == XdetachResourceTypes.CResource && x.MapHostingExchangeServerID != null ? (x.ResourceType == ResourceTypeEnum.ExchangeRoomMailbox || x.ResourceType == ResourceTypeEnum.ExchangeEquipmentMailbox) : (x.ExchangeMailbox.MailboxType == MailboxTypeOptions.RoomMailbox || x.ExchangeMailbox.MailboxType == MailboxTypeOptions.EquipmentMailbox)) &&
                                                      x.Resource.SubscriptionId == subscription.SubscriptionId &&
                                                      x.MarkForDelete == 0 && (x.UserStatus == 1 || x.UserStatus == null))
                                                      .Include(x => x.Resource).Include(x => x.UserMailboxSettings)
                                                      .Include(x => x.ExchangeHostedOrganization)
                                                      .OrderByDescending(x => x.ModifiedDateTime ?? x.CreatedTime).ToList().DistinctBy(x => x.MapExchangeMailboxID).ToList();

                if (searchDetails.LoadPartner || searchDetails.LoadSubscription || searchDetails.LoadResource)
                {
                    // Setting any of the three Load flags drops mailboxes whose
                    // Exg_HiddenFromAddressLists setting exists with a non-zero value; a missing
                    // setting or value 0 keeps the mailbox. FirstOrDefault is used here, so
                    // duplicate setting rows do not throw.
                    exchangeResourceMailboxes = exchangeResourceMailboxes.Where(x => x.UserMailboxSettings.FirstOrDefault(m => m.UserMailboxSetting == "Exg_HiddenFromAddressLists") == null || (x.UserMailboxSettings.FirstOrDefault(m => m.UserMailboxSetting == "Exg_HiddenFromAddressLists") != null &&
                                                                                    (x.UserMailboxSettings.FirstOrDefault(m => m.UserMailboxSetting == "Exg_HiddenFromAddressLists").UserMailboxSettingValue == 0))).ToList();
                }

                if (!string.IsNullOrEmpty(searchDetails.TagName))
                {
                    // Mailboxes without a hosted organization always pass the tag filter. For the
                    // rest, the match is an in-memory substring test on TagName, so it is
                    // case-sensitive: the tag "Sales" matches "EU-Sales" but not "sales".
                    exchangeResourceMailboxes = exchangeResourceMailboxes.Where(x => x.ExchangeHostedOrganization == null || x.ExchangeHostedOrganization.TagName.Contains(searchDetails.TagName)).ToList();
                }

                if (!string.IsNullOrEmpty(searchDetails.Name))
                {
                    // A mailbox passes in either of two cases. In the first, the target resource
                    // of its first SystemAdmin relationship has a name that starts with the search
                    // text. In the second, its hosted organization's contact email starts with
                    // that text. StartsWith runs in memory here with the current culture's
                    // case-sensitive comparison.
                    exchangeResourceMailboxes = exchangeResourceMailboxes.Where(x => (x.Resource.CResourceResourcesSource.Any(c => c.BitRoleId == (int)RoleTypes.SystemAdmin) && x.Resource.CResourceResourcesSource.FirstOrDefault(c => c.BitRoleId == (int)RoleTypes.SystemAdmin).TargetResource.ResourceName.StartsWith(searchDetails.Name)) || (x.ExchangeHostedOrganization!=null&& x.ExchangeHostedOrganization.ContactPersonEmail.StartsWith(searchDetails.Name))).ToList();
                }
                // Counted after every filter but before paging, so TotalRecords is the full
                // filtered total rather than the page size.
                var totalCount = exchangeResourceMailboxes.Count();

                // Page is 1-based: Page 3 with PageSize 20 skips 40 rows and takes the next 20.
                // Page 0 or below gives a negative skip, which LINQ to Objects treats as zero, so
                // the first rows are returned. When Page is null, every filtered mailbox is
                // returned.
                if (searchDetails.Page != null)
                {
                    if (searchDetails.PageSize != null)
                    {
                        exchangeResourceMailboxes = exchangeResourceMailboxes.Skip((searchDetails.Page.Value - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).ToList();
                    }
                }

                // Load Requestin Policy
                var policyMailboxResource = exchangeResourceMailboxes.Select(r => r.ResourceId).ToList();
                // One query for the whole page. Only live ExgPolicy rows that target a listed
                // mailbox are loaded, so the loop below tests policies in memory instead of
                // querying once per mailbox.
                var resourceresources = uow.GetDbSet<CResourceResource>()
                    .Where(r => policyMailboxResource.Any(pr => pr == r.TargetResourceId) &&
                    r.MarkForDelete == 0 &&
                    r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy).ToList();

                foreach (var exgResource in exchangeResourceMailboxes)
                {
                    // Delegates reads the relationships in which the mailbox resource is the
                    // source, the direction AddDelegatesForResourceMailbox writes them. PlanId is
                    // the SubscriptionPlanPricingId of the last Exchange-type plan in
                    // ResourcePlans, or null when the resource has none. The setting fields use
                    // the same text conversion as GetResourceMailboxDetails and the same Single
                    // rule, so a duplicated setting name throws.
                    var exgResourceInstance = new ExchangeResourceMailboxDto()
                    {
                        ResourceId = exgResource.ResourceId,
                        UserName = exgResource.UsrPrincipalName,
                        EmailAddress = exgResource.DisplayName,
                        Delegates = exgResource.Resource.CResourceResourcesSource
                                .Any(r => r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendOnBehalfOf ||
                                          r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgFullMailboxAccess ||
                                          r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendAs),
                        BookInPolicy = resourceresources.Any(r => r.TargetResourceId == exgResource.ResourceId &&
                                                                             r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                                                                             r.BitRoleId == (int)RoleTypes.Bookin),
                        RequestInPolicy = resourceresources.Any(r => r.TargetResourceId == exgResource.ResourceId && r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                                                                             r.BitRoleId == (int)RoleTypes.Requestin),
                        RequestOutPolicy = resourceresources.Any(r => r.TargetResourceId == exgResource.ResourceId &&
                                                                             r.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                                                                             r.BitRoleId == (int)RoleTypes.Requestout),
                        ResourceDisplayName = exgResource.DisplayName,
                        SubscriptionId = exgResource.Resource.Subscription.SubscriptionId,
                        AllowConflicts = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowConflicts") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowConflicts").UserMailboxSettingValue == 1).ToString() : null,
                        BookingWindowInDays = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_BookingWindowInDays") != null ? exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_BookingWindowInDays").UserMailboxSettingValue.ToString() : null,
                        MaximumDurationInMinutes = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes") != null ? exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes").UserMailboxSettingValue.ToString() : null,
                        AllowRecurringMeetings = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings").UserMailboxSettingValue == 1).ToString() : null,
                        EnforceSchedulingHorizon = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon").UserMailboxSettingValue == 1).ToString() : null,
                        ScheduleOnlyDuringWorkHours = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours").UserMailboxSettingValue == 1).ToString() : null,
                        MaximumConflictInstances = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances") != null ? exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances").UserMailboxSettingValue.ToString() : null,
                        ProcessExternalMeetingMessage = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage").UserMailboxSettingValue == 1).ToString() : null,
                        AllowRecurringMeetingsConvertToInstance = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject").UserMailboxSettingValue == 1).ToString() : null,
                        EnableResponseDetails = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableResponseDetails") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableResponseDetails").UserMailboxSettingValue == 1).ToString() : null,
                        RemoveEmailBodyFromOrgMessage = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage").UserMailboxSettingValue == 1).ToString() : null,
                        AutoAcceptMeetings = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings").UserMailboxSettingValue == 1).ToString() : null,
                        AllowQualifiedResourcesForConflicts = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts").UserMailboxSettingValue == 1).ToString() : null,
                        ScheduleExternalMeetingMessages = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages").UserMailboxSettingValue == 1).ToString() : null,
                        EnableAddressLog = exgResource.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableAddressLog") != null ? (exgResource.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableAddressLog").UserMailboxSettingValue == 1).ToString() : null,
                        IsPasswordResetRequired = exgResource.IsPasswordResetRequired,
                        PlanId = exgResource.Resource.ResourcePlans.LastOrDefault(x => x.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange) != null ? exgResource.Resource.ResourcePlans.LastOrDefault(x => x.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange).SubscriptionPlanPricingId : (int?)null, 
                
                    };
                    // ResourceServiceStatus is filled only when the flag is exactly true; false or
                    // null leaves it at its default. IsPasswordResetRequired was already set in
                    // the initializer, so assigning it again here does not change its value.
                    if (searchDetails.LoadIsPasswordResetRequired == true)
                    {
                        exgResourceInstance.IsPasswordResetRequired = exgResource.IsPasswordResetRequired;
                        exgResourceInstance.ResourceServiceStatus = exgResource.Resource.ResourceServiceStatus;
                    }


                    resultMailboxes.Add(exgResourceInstance);
                }

                // Mailboxes holds at most one page, while TotalRecords holds the pre-paging total,
                // so a caller can derive the page count: 45 matches at PageSize 20 give three
                // pages.
                return new ExchangeResourceMailboxesDto()
                {
                    Mailboxes = resultMailboxes, 
                    TotalRecords = totalCount
                };
            }

        }

        /// <summary>
        /// Get Exg MailBox details by exgmailboxid
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        public ExgMailboxDto GetExgMailboxDetails(int exgMailboxId, IUnitOfWork uow = null)
        {
            // Same ownership rule as GetUserStatistics: only a unit of work created here is
            // disposed here.
            bool newUow = false;
            if (uow == null)
            {
                uow = UowProvider.CreateUnitOfWorkScope(false, false);
                newUow = true;
            }

            // More than one live DB row for the id throws. No row returns null, after an owned
            // unit of work has been released.
            var exchangeMailbox = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                    f => (f.MapExchangeMailboxID == exgMailboxId && f.MarkForDelete == 0));

            if (exchangeMailbox == null)
            {
                if (newUow)
                    uow.Dispose();
                return null;
            }

            // The pricing lookup is keyed by the SubscriptionPlanPricingId of the resource's last
            // Exchange-type plan, or receives null when the resource has none.
            var exchange = QBillingHelper.GetPlanPricingDetailsByResourceIdOrPlanPricingId(uow, planPricingId: exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange) != null ? (int?)exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange).SubscriptionPlanPricingId : null);
            // The price is prorated from the plan cost, the CreatedTime of the last Exchange-type
            // plan and the plan's billing frequency. This step expects the resource to have at
            // least one Exchange-type plan, because it reads that plan's CreatedTime directly.
            var LicencePrice = QBillingHelper.CalculateProRatedBillingPlanPrice((decimal)exchange.Cost, exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange).CreatedTime, (QBillingHelper.BillingFrequencyNo)exchange.BillingFrequency);

            {
                var exgMailbox = new ExgMailboxDto();
                // MapExchangeMailboxID matched the query, so it holds a value here; the ?? 0 only
                // satisfies the int field. MailboxType below becomes its enum member name as text.
                exgMailbox.ExgMailboxId = exchangeMailbox.MapExchangeMailboxID ?? 0;
                exgMailbox.MailboxType = exchangeMailbox.ExchangeMailbox.MailboxType.ToString();
                exgMailbox.ResourceId = exchangeMailbox.ResourceId;
                exgMailbox.UserName = exchangeMailbox.UsrPrincipalName;
                // Exchange Mailbox Details
                exgMailbox.ProxyAddresses = exchangeMailbox.CProxyAddresses.Where(p => p.SmptType == (short)ProxyAddressTypes.Primary).FirstOrDefault();
                // Title of the subscription's billing plan, or null when the subscription has
                // none.
                exgMailbox.tpResourceName = exchangeMailbox.Resource.Subscription.BillingPlan?.Title;
                exgMailbox.Cost = LicencePrice;
                exgMailbox.ResourceId = exchangeMailbox.ResourceId;
                // PlanId and the ResourceServiceStatus below both come from the last Exchange-type
                // plan. With no such plan, PlanId is null and the status keeps its default.
                exgMailbox.PlanId = exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange) != null ? exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange).SubscriptionPlanPricingId : (int?)null;
                exgMailbox.UnifiedAccessToken = exchangeMailbox.UnifiedAccessToken;
                exgMailbox.LoadMailUser = exchangeMailbox.LoadMailUser;
                exgMailbox.NextDays = exchangeMailbox.NextDays;
                exgMailbox.LastRetryDateTime = exchangeMailbox.LastRetryDateTime;
                exgMailbox.RetryCount = exchangeMailbox.RetryCount;
                if (exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange)!=null)
                {
                    exgMailbox.ResourceServiceStatus = exchangeMailbox.Resource.ResourcePlans.LastOrDefault(c => c.SubscriptionPlanPricing.ResourcePlanType == (byte)ResourcePlanTypes.Exchange).ServiceStatus;
                    
                }
                // mailbox user
                exgMailbox.ExgMailBoxUser = new ExchangeResourceMailboxDto()
                {
                    UserName = exchangeMailbox.UsrPrincipalName,
                    FirstName = exchangeMailbox.FirstName,
                    LastName = exchangeMailbox.LastName,
                    UserState = exchangeMailbox.UserState,
                    DisplayName = exchangeMailbox.DisplayName,
                    ConnectionStatus = exchangeMailbox.Resource.ResourceServiceStatus,
                    IsPasswordResetRequired = exchangeMailbox.IsPasswordResetRequired,
                    ExchangeMailboxPolicyId = exchangeMailbox.MailboxPolicyId

                };

                // User Mailbox Advanced Properties
                var isHidden = exchangeMailbox.UserMailboxSettings.Where(x => x.UserMailboxSetting == "Exg_HiddenFromAddressLists").SingleOrDefault();
                // Like the hidden flag just above, each advanced setting is fetched with
                // SingleOrDefault, so a name that appears twice throws. In the DTO below, IsHidden
                // and EnforceMessageSizeLimits are true only for value 1 and false when the row is
                // missing. EnforceMessageSizeLimits is read from Exg_UseDatabaseQuotaDefaults.
                var maxSendSize = exchangeMailbox.UserMailboxSettings.Where(x => x.UserMailboxSetting == "Exg_MaxSendSize").SingleOrDefault();
                var maxReceiveSize = exchangeMailbox.UserMailboxSettings.Where(x => x.UserMailboxSetting == "Exg_MaxReceiveSize").SingleOrDefault();

                var enforceMessageSizeLimits = exchangeMailbox.UserMailboxSettings.Where(x => x.UserMailboxSetting == "Exg_UseDatabaseQuotaDefaults").SingleOrDefault();

                // Takes the first QrResourceSkype row for the resource. When there is none,
                // SkypeSettings below is null; Download is computed separately through
                // GetSkypeMenuVisibility.
                var qrResourceSkype = uow.GetDbSet<QrResourceSkype>().Where(x => x.ResourceId == exchangeMailbox.ResourceId).FirstOrDefault();
                // Missing size settings stay null rather than zero, so callers can tell an unset
                // limit from a set one.
                exgMailbox.ExgMailboxAdvancedProperties = new UserMailboxAdvancedPropertiesDto()
                {
                    IsHidden = isHidden != null ? (isHidden.UserMailboxSettingValue == 1 ? true : false) : false,
                    EnforceMessageSizeLimits = enforceMessageSizeLimits != null ? (enforceMessageSizeLimits.UserMailboxSettingValue == 1 ? true : false) : false,
                    MaxSendSize = maxSendSize != null ? maxSendSize.UserMailboxSettingValue : null,
                    MaxReceiveSize = maxReceiveSize != null ? maxReceiveSize.UserMailboxSettingValue : null

                };
                // Active Sync Features
                exgMailbox.ExgActiveSyncMailboxFeatures =
                    GetActiveSyncMailboxFeaturesListById(exchangeMailbox.MapExchangeMailboxID.Value, uow);

                // The security group is matched by SourceResourceId against the mailbox id
                // (MapExchangeMailboxID), not the resource id, with role SecurityGroup. The first
                // match supplies ResourceIdentity, falling back to ResourceName, and no match
                // leaves an empty string. The active-sync features above are loaded by
                // GetActiveSyncMailboxFeaturesListById on this same unit of work.
                var securityGroup = uow.GetDbSet<CResourceResource>().Include(x => x.TargetResource).FirstOrDefault(x => x.SourceResourceId == exchangeMailbox.MapExchangeMailboxID && x.BitRoleId == (int)RoleTypes.SecurityGroup);
                string primaryGroup = string.Empty;
                if (securityGroup != null)
                {
                    primaryGroup = securityGroup.TargetResource.ResourceIdentity != null ? securityGroup.TargetResource.ResourceIdentity : securityGroup.TargetResource.ResourceName;
                }


                // Admin Roles
                var roleIds = new List<int> { (int)RoleTypes.SystemAdmin, (int)RoleTypes.HRAdmin, (int)RoleTypes.SalesAdmin, (int)RoleTypes.SupportAdmin, (int)RoleTypes.FinanceAdmin, (int)RoleTypes.BillingAdmin, (int)RoleTypes.ServiceAdmin };

                // Relationships in which the mailbox resource is the source and whose role is one
                // of the seven admin roles listed above, newest first by CreatedTime. Only the
                // role ids are kept, so a role held through two relationships appears twice.
                exgMailbox.OfficeAdminRoles = exchangeMailbox.Resource.CResourceResourcesSource
                    .Where(ro => roleIds.Contains(ro.BitRoleId))
                    .OrderByDescending(x => x.CreatedTime).Select(x => x.BitRoleId)
                    .ToList();

                
                
                // The billing group, like the delegate and policy settings further down, is read
                // through a helper that receives this same unit of work.
                exgMailbox.BillingGroup = QBillingHelper.GetBillingPlanGroupByResourceId(uow, exchangeMailbox.ResourceId);

                // An empty string, not null, when no security group relationship was found.
                exgMailbox.SecurityGroup = primaryGroup;
                exgMailbox.PasswordNeverExpires = exchangeMailbox.PasswordNeverExpires;
                exgMailbox.PasswordResetByUser = exchangeMailbox.PasswordResetByUser;
                exgMailbox.ChangePasswordAtLogon = exchangeMailbox.ChangePasswordAtLogon;
                exgMailbox.AuthenticationType = exchangeMailbox.Resource.AuthenticationType;
                exgMailbox.IsBlocked = exchangeMailbox.Resource.IsBlocked;
                // skype settings
                exgMailbox.SkypeSettings = qrResourceSkype != null ? new SkypeSettings()
                {
                    IsEnabled = qrResourceSkype.IsEnabled,
                    Download = GetSkypeMenuVisibility(uow, exchangeMailbox.ResourceId),
                    Internet = qrResourceSkype.Internet,
                    Pstn = qrResourceSkype.Pstn,
                    Meet = qrResourceSkype.Meet,
                    Phone = qrResourceSkype.Phone,
                    Mobile = qrResourceSkype.Mobile,
                    CallingPlanOption = (SkypeCallingPlanOption?)qrResourceSkype.CallingPlan
                } : null;
                // delegates 
                exgMailbox.DelegatesSettings = GetDelegatesHavingExchangeMailbox(uow: uow,
                    assignedResourceId: exchangeMailbox.ResourceId, isAssignFromLicense: true);
                // exchange policy settings
                exgMailbox.MailboxPolicySettings = GetResourceMailboxPolicyForResourceMailbox(uow: uow,
                    resourceId: exchangeMailbox.ResourceId);
                // pass in excel chk
                exgMailbox.PasswordInExcel = exgMailbox.WvdPasswordInExcel = uow.GetDbSet<QrResourceUserPassword>().Where(x => x.ResourceId == exchangeMailbox.ResourceId && x.MarkForDelete == 0)
                   .OrderByDescending(x => x.UpdatedTime).FirstOrDefault() != null ?
                    uow.GetDbSet<QrResourceUserPassword>().Where(x => x.ResourceId == exchangeMailbox.ResourceId && x.MarkForDelete == 0)
                   .OrderByDescending(x => x.UpdatedTime).FirstOrDefault().UsrPassword : null;

                // The statement above sets both PasswordInExcel and WvdPasswordInExcel to the
                // newest live UsrPassword by UpdatedTime. This statement then replaces
                // WvdPasswordInExcel with WvdUsrPassword from the newest live row, or null when
                // the resource has no live password row. Each of these expressions runs its query
                // twice, once to test for a row and once to read it.
                exgMailbox.WvdPasswordInExcel = uow.GetDbSet<QrResourceUserPassword>().Where(x => x.ResourceId == exchangeMailbox.ResourceId && x.MarkForDelete == 0)
                   .OrderByDescending(x => x.UpdatedTime).FirstOrDefault() != null ?
                    uow.GetDbSet<QrResourceUserPassword>().Where(x => x.ResourceId == exchangeMailbox.ResourceId && x.MarkForDelete == 0)
                   .OrderByDescending(x => x.UpdatedTime).FirstOrDefault().WvdUsrPassword : null;

                exgMailbox.IsShared = exchangeMailbox.Resource.IsShared;
                exgMailbox.WvdTenantAdmin = exchangeMailbox.Resource.WvdTenantAdmin;
                exgMailbox.WvdRoleExemptUser = exchangeMailbox.Resource.WvdRoleExemptUser;
                // Disposed only when created here; a unit of work supplied by the caller stays
                // open for the caller.
                if (newUow)
                    uow.Dispose();
                return exgMailbox;
            }
        }

        /// <summary>
        /// UpdateResourceMailboxAdvancedProperties
        /// </summary>
        /// <param name="mailboxAdvancedProperties"></param>
        /// <returns></returns>
        public UserMailboxAdvancedPropertiesDto UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties)
        {
            // Updates the hidden flag and the send and receive size limits of a mailbox. Changes
            // happen only when CloudExchangeUsers.GetUserMailboxAdvancedProperties returns a
            // result for the mailbox's stored credentials.
            using (var _uow = UowProvider.CreateUnitOfWorkScope())
            {
                // Both the CExchangeMailbox row and a live DB row must exist; if either is
                // missing, a plain Exception is thrown before anything changes.
                var exchangeMailbox = _uow.GetDbSet<CExchangeMailbox>().SingleOrDefault(
                f => f.ExchangeMailboxId == mailboxAdvancedProperties.ExgMailboxId && f.MarkForDelete == 0);

                if (exchangeMailbox == null)
                    throw new Exception("This ExchangeMailbox is not exist");

                // When several DB rows map to the id, the newest wins, as in
                // GetResourceMailboxDetails; its setting rows are the ones edited below.
                var dboExgMailbox =
                    _uow.GetDbSet<CExchangeDBMailbox>()
                        .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                        .FirstOrDefault(x => x.MapExchangeMailboxID.Value == mailboxAdvancedProperties.ExgMailboxId && x.MarkForDelete == 0);


                if (dboExgMailbox == null)
                    throw new Exception("This ExchangeMailbox is not exist");

                    // The result is used only as a gate. When it is null, nothing is changed or
                    // saved, but the method still returns the currently stored values. None of its
                    // content is copied into the settings.
                    var hiddenExgMailboxList = CloudExchangeUsers.GetUserMailboxAdvancedProperties(dboExgMailbox.UsrPrincipalName, dboExgMailbox.UsrPassword);
                    if (hiddenExgMailboxList != null)
                    {
                        // The hidden flag is written only into an existing row, as 1 or 0 from the
                        // bool. A mailbox without that row stays without one, because no row is
                        // created here.
                        var userMailboxSetting = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_HiddenFromAddressLists"); if (userMailboxSetting != null)
                            userMailboxSetting.UserMailboxSettingValue = Convert.ToInt32(mailboxAdvancedProperties.IsHidden);

                        // For each size limit, a value overwrites the existing row and null flags
                        // the row with MarkForDelete. When no row exists, the requested value is
                        // dropped.
                        var maxSendSetting = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_MaxSendSize");
                        if (maxSendSetting != null)
                        {
                            if (mailboxAdvancedProperties.MaxSendSize != null)
                                maxSendSetting.UserMailboxSettingValue = mailboxAdvancedProperties.MaxSendSize;
                            else
                                maxSendSetting.MarkForDelete = 1;
                        }

                        var maxReceiveSetting = dboExgMailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_MaxReceiveSize");
                        if (maxReceiveSetting != null)
                        {
                            if (mailboxAdvancedProperties.MaxReceiveSize != null)
                                maxReceiveSetting.UserMailboxSettingValue = mailboxAdvancedProperties.MaxReceiveSize;
                            else
                                maxReceiveSetting.MarkForDelete = 1;
                        }
                        // Saved only inside the gate, so edits are committed only when the lookup
                        // returned a result.
                        _uow.SaveChanges();
                    }
                

                // Built from the same tracked setting rows after the edits, without a new query.
                // The two flags map value 1 to true, and any other value or a missing row to
                // false.
                return new UserMailboxAdvancedPropertiesDto()
                {
                    MaxReceiveSize = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaxReceiveSize") != null ? dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaxReceiveSize").UserMailboxSettingValue : null,
                    MaxSendSize = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaxSendSize") != null ? dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaxSendSize").UserMailboxSettingValue : null,
                    EnforceMessageSizeLimits = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_UseDatabaseQuotaDefaults") != null ?
                    (dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_UseDatabaseQuotaDefaults").UserMailboxSettingValue == 1 ? true : false) : false,
                    IsHidden = dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_HiddenFromAddressLists") != null ?
                    (dboExgMailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_HiddenFromAddressLists").UserMailboxSettingValue == 1 ? true : false) : false,
                };
            }
        }

        /// <summary>
        /// Adds delegates of one permission type to a mailbox. Each delegate row stores the mailbox
        /// resource as the source and the delegate as the target, with role User and the permission
        /// as the assignment flag.
        /// </summary>
        public StatusDto AddDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                // All live relationships sourced from the mailbox. They serve both the quota count
                // and the duplicate check, and they are not reloaded while rows are added.
                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.SourceResourceId == sourceResource.ResourceId && c.MarkForDelete == 0)
                        .ToList();

                // 1 when at least one live full-access delegate exists, else 0; this value picks
                // the quota below.
                var isFullAccessExists = resourceResources.Any(x => x.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgFullMailboxAccess) ? 1 : 0;
                var isSendAsExists = resourceResources.Any(x => x.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendAs) ? 1 : 0;
                var isSendOnBehalfExists = resourceResources.Any(x => x.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendOnBehalfOf) ? 1 : 0;



                // The request's type text is parsed into RecipientListPermissionTypes, and its
                // numeric value is used directly as the assignment flag id. Text that fails to
                // parse leaves the enum's zero value.
                Enum.TryParse(mbxDet.type, out RecipientListPermissionTypes recipientListPermission);
                var permissionType = (int)recipientListPermission;

                // Only existing rows of the requested permission count; other permission types do
                // not count toward this cap.
                var resourceCount = resourceResources.Count(x => x.BitResourceAssignmentFlagsId == permissionType);

                // The limit is 5 when adding FullAccess to a mailbox with no full-access delegate
                // yet, and 20 otherwise. The excess adds existing rows of this permission to every
                // entry in RecipientEmailList, while the rows themselves are added from
                // RecipientResourceIdList. Example: FullAccess with 0 existing rows and 7 entries
                // gives 0 + 7 - 5 = 2, so the call fails with "2 Extra FullAccess Delegates" and
                // adds nothing.
                var quotaExceedCount = (resourceCount + mbxDet.RecipientEmailList.Count()) - ((permissionType == (int)RecipientListPermissionTypes.FullAccess && isFullAccessExists == 0) ? 5 : 20);
                if (quotaExceedCount > 0)
                {
                    // The refusal returns before any row is staged, and the message repeats the
                    // request's own type text.
                    return new StatusDto()
                    {
                        IsSuccess = false,
                        Message = $"{quotaExceedCount} Extra {mbxDet.type} Delegates added/selected. Please remove extra {mbxDet.type} Delegates!"
                    };
                }
                // Delegates are resolved from RecipientResourceIdList against CExchangeMailbox
                // rows; ids with no mailbox row are skipped without error.
                var targetResources =
                    uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId))
                        .ToList();

                foreach (var targetResource in targetResources)
                {
                    // A delegate that already holds this permission is skipped, so repeating a
                    // request adds no duplicate rows. The same delegate may still hold other
                    // permission types in separate rows.
                    var isResourceExists = resourceResources.Any(c => c.TargetResourceId == targetResource.ResourceId && c.BitResourceAssignmentFlagsId == permissionType);

                    if (isResourceExists == false)
                    {
                        // map resource resource
                        uow.GetDbSet<CResourceResource>().Add(new CResourceResource
                        {
                            SourceResourceId = sourceResource.ResourceId,
                            TargetResourceId = (int)targetResource.ResourceId,
                            BitRoleId = (int)RoleTypes.User,
                            BitResourceAssignmentFlagsId = permissionType,
                        });
                    }
                }

                // save changes
                uow.SaveChanges();

                // Returned whenever the quota passes, even if every requested delegate was already
                // present and nothing was added.
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "Delegates succesfully added"
                };

            }

        }

        public ResourceDelegateListDto GetDelegatesForResourceMailbox(int mailboxId)
        {
            // Looks the mailbox up in CExchangeMailbox by ExchangeMailboxId, taking the newest
            // row.
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var dboExgMailbox =
                    uow.GetDbSet<CExchangeMailbox>()
                        .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                        .FirstOrDefault(x => x.ExchangeMailboxId == mailboxId && x.MarkForDelete == 0);

                // Null when no live CExchangeMailbox row matches.
                if (dboExgMailbox == null)
                    return null;

                CommonHelper.ExchangeResourceIdEntryCheck(uow, dboExgMailbox.ResourceId);



                // Only live relationships sourced from the mailbox that carry one of the three
                // delegate flags. Each one costs two more queries in the loop: one for its detail
                // row and one for the delegate's mailbox.
                var sourceResource =
                    uow.GetDbSet<CResourceResource>()
                        .Where(
                            c =>
                                c.SourceResourceId == dboExgMailbox.ResourceId &&
                                (c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgFullMailboxAccess ||
                                 c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendAs ||
                                 c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgSendOnBehalfOf) &&
                                c.MarkForDelete == 0)

                        .ToList();

                var usersPermissionsDto = new List<RecipientAccessSettings>();

                foreach (var relationship in sourceResource)
                {
                    // Optional detail row. When it is null, the four detail fields in the DTO stay
                    // null; more than one detail row for a relationship throws.
                    var targetResourceRel = uow.GetDbSet<TargetResourceRelationship>().SingleOrDefault(
                                        f => f.CResourceResourceId == relationship.CResourceResourceId);



                    // The ordering does not pick a row here: SingleOrDefault throws if the
                    // delegate's resource has more than one live mailbox row.
                    var targetResource =
                        uow.GetDbSet<CExchangeMailbox>()
                            .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                            .SingleOrDefault(
                                f => f.ResourceId == relationship.TargetResourceId && f.MarkForDelete == 0);
                    // Delegates without a live mailbox row are left out. So is the account whose
                    // user principal name equals the ExchangeEmailAddress app setting; when that
                    // setting is absent, this test drops only a mailbox with a null principal
                    // name.
                    if (targetResource != null && targetResource.UsrPrincipalName != System.Configuration.ConfigurationManager.AppSettings["ExchangeEmailAddress"])
                    {

                        // Enum.TryParse on numeric text accepts any integer, so res holds the
                        // stored flag. The query loaded only the three delegate flags, so the
                        // default branch is not reached and FullAccess serves only as the initial
                        // value.
                        var type = RecipientListPermissionTypes.FullAccess;
                        Enum.TryParse(relationship.BitResourceAssignmentFlagsId.ToString(), out ResourceAssignmentFlags res);
                        switch (res)
                        {
                            case ResourceAssignmentFlags.ExgFullMailboxAccess:
                                type = RecipientListPermissionTypes.FullAccess;
                                break;
                            case ResourceAssignmentFlags.ExgSendAs:
                                type = RecipientListPermissionTypes.SendAs;
                                break;
                            case ResourceAssignmentFlags.ExgSendOnBehalfOf:
                                type = RecipientListPermissionTypes.SendOnBehalf;
                                break;
                            default:
                                break;
                        }

                        // TargetResourceId in the DTO comes from the detail row, while ResourceId
                        // is the delegate's own resource.
                        usersPermissionsDto.Add(new RecipientAccessSettings
                        {
                            Email = targetResource.UsrPrincipalName,
                            Permission = type,
                            ResourceId = targetResource.ResourceId,
                            TargetResourceId = targetResourceRel?.TargetResourceId,
                            DeniedSendAsGroups = targetResourceRel?.DeniedSendAsGroups,
                            DeniedSendOnBehalfGroups = targetResourceRel?.DeniedSendOnBehalfGroups,
                            TargetResourceRelationshipId = targetResourceRel?.TargetResourceRelationshipId
                        });
                    }
                };

                return new ResourceDelegateListDto
                {
                    Users = usersPermissionsDto
                };
            }
        }



        /// <summary>
        /// Removes one permission type from the listed delegates. The matching CResourceResource
        /// rows are flagged MarkForDelete, while detail rows are deleted outright.
        /// </summary>
        public StatusDto RemoveDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.SourceResourceId == sourceResource.ResourceId && c.MarkForDelete == 0)
                        .ToList();

                Enum.TryParse(mbxDet.type, out RecipientListPermissionTypes recipientListPermission);
                var permissionType = (int)recipientListPermission;

                // Ids are matched to mailbox rows as in the add method; ids without a mailbox row
                // are ignored.
                var targetResources =
                    uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId))
                        .ToList();



                foreach (var targetResource in targetResources)
                {
                    // For each matched delegate, every TargetResourceRelationship row attached to
                    // any relationship sourced from this mailbox is loaded and removed, whichever
                    // delegate or permission it belongs to. The same set is queried again on each
                    // pass. These are real deletes, committed by the SaveChanges below.
                    var targetResourceRels = uow.GetDbSet<TargetResourceRelationship>().Where(
                                        f => f.CResourceResource.SourceResourceId == sourceResource.ResourceId).ToList();

                    if (targetResourceRels.Count > 0)
                    {
                        uow.GetDbSet<TargetResourceRelationship>().RemoveRange(targetResourceRels);
                    }

                    // Soft-deletes the one live row for this delegate and permission. No such row
                    // is a no-op, while two such rows make SingleOrDefault throw.
                    var existingResourceResource = resourceResources.SingleOrDefault(c => c.TargetResourceId == targetResource.ResourceId && c.BitResourceAssignmentFlagsId == permissionType);
                    if (existingResourceResource != null)
                    {
                        existingResourceResource.MarkForDelete = 1;
                    }
                }

                // save changes
                uow.SaveChanges();

                // Success is reported even when no listed id matched a mailbox or a relationship.
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "Delegates succesfully removed"
                };

            }
        }

        /// <summary>
        /// Adds Bookin policy users to a mailbox. Policy rows point the opposite way from delegate
        /// rows: the user's resource is the source and the mailbox resource is the target, with
        /// role Bookin and flag ExgPolicy.
        /// </summary>
        public StatusDto AddResourceMailboxBookInPolicyRequest(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                // Every live relationship that targets the mailbox, of any role or flag; this list
                // feeds both the quota count and the duplicate check.
                var resourceResources = uow.GetDbSet<CResourceResource>().Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0).ToList();

                var targetResources = uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId)).ToList();

                // Counts the existing Bookin policy rows; the Select and ToList before Count do
                // not change the number.
                int totalAcceptedCount = resourceResources.Where(c => c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && c.BitRoleId == (int)RoleTypes.Bookin).Select(c => c.BitResourceAssignmentFlagsId)
                    .ToList().Count();

                // The cap of 50 counts every requested user that has a mailbox row, including
                // users already in the policy. Example: 48 existing plus 3 requested, one of them
                // already present, gives 48 + 3 - 50 = 1, so the call fails even though only 2
                // rows would be new.
                var quotaExceedCount = (totalAcceptedCount + targetResources.Count) - 50;
                if (quotaExceedCount > 0)
                {
                    return new StatusDto()
                    {
                        IsSuccess = false,
                        Message = $"{quotaExceedCount} Extra Users Added in BookInPolicyUsers. Please remove extra users!"
                    };
                }

                foreach (var targetResource in targetResources)
                {
                    // The duplicate test checks only the source and the Bookin role, not the
                    // ExgPolicy flag, so an existing Bookin row with another flag also counts as
                    // present.
                    var isResourceExists = resourceResources.Any(c => c.SourceResourceId == targetResource.ResourceId && c.BitRoleId == (int)RoleTypes.Bookin);

                    if (isResourceExists == false)
                    {
                        // map resource resource
                        var resourceResource = new CResourceResource();
                        // The requested user becomes the source and the mailbox the target,
                        // matching what the listing and removal methods query.
                        resourceResource.SourceResourceId = targetResource.ResourceId;
                        resourceResource.TargetResourceId = (int)sourceResource.ResourceId;
                        resourceResource.BitRoleId = (int)RoleTypes.Bookin;
                        resourceResource.BitResourceAssignmentFlagsId = (int)ResourceAssignmentFlags.ExgPolicy;
                        uow.GetDbSet<CResourceResource>().Add(resourceResource);
                    }
                }

                // save changes
                uow.SaveChanges();

                // Success is reported even when every requested user was already present.
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "BookInPolicyUsers succesfully added"
                };

            }
        }

        public PolicyUserListDto GetResourceMailboxBookInPolicyUsers(int mailboxId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                // Null when the mailbox id has no live DB row.
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mailboxId && f.MarkForDelete == 0);

                if (sourceResource == null)
                    return null;

                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.TargetResourceId == sourceResource.ResourceId &&
                               c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                               c.BitRoleId == (int)RoleTypes.Bookin && c.MarkForDelete == 0)
                        .ToList();

                var users = new List<RecipientAccessSettings>();

                foreach (var relationship in resourceResources)
                {
                    // Each policy row costs one query for the user's DB mailbox row.
                    // SingleOrDefault throws when there are two live rows, and users with none are
                    // left out of the list.
                    var targetResource =
                        uow.GetDbSet<CExchangeDBMailbox>()
                            .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                            .SingleOrDefault(
                                f => f.ResourceId == relationship.SourceResourceId && f.MarkForDelete == 0);
                    if (targetResource != null)
                    {
                        users.Add(new RecipientAccessSettings { Email = targetResource.UsrPrincipalName, ResourceId = targetResource.ResourceId });
                    }
                };

                return new PolicyUserListDto
                {
                    Users = users
                };
            }
        }

        /// <summary>
        /// Flags the listed users' Bookin rows with MarkForDelete. Ids without a mailbox row, or
        /// without such a relationship, are ignored, and the call still reports success.
        /// </summary>
        public StatusDto RemoveResourceMailboxBookInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources = uow.GetDbSet<CResourceResource>().Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0).ToList();

                var targetResources = uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId)).ToList();

                foreach (var targetResource in targetResources)
                {
                    // Matching is by source and Bookin role only; two live matching rows make
                    // SingleOrDefault throw before anything is saved.
                    var existingResourceResource = resourceResources.SingleOrDefault(c => c.SourceResourceId == targetResource.ResourceId && c.BitRoleId == (int)RoleTypes.Bookin);
                    if (existingResourceResource != null)
                    {
                        existingResourceResource.MarkForDelete = 1;
                    }
                }

                // save changes
                uow.SaveChanges();
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "BookInPolicyUsers succesfully removed"
                };

            }
        }

        /// <summary>
        /// Same flow as the Bookin add, for role Requestin: the user resource is the source, the
        /// mailbox is the target, and the cap is again 50.
        /// </summary>
        public StatusDto AddResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources = uow.GetDbSet<CResourceResource>().Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0).ToList();

                var targetResources = uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId)).ToList();

                // Only Requestin rows with the ExgPolicy flag count toward the cap.
                int totalAcceptedCount = resourceResources.Where(c => c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy && c.BitRoleId == (int)RoleTypes.Requestin).Select(c => c.BitResourceAssignmentFlagsId)
                    .ToList().Count();

                // Example: 50 existing Requestin users and 1 more requested gives 1, so the call
                // fails and stages nothing. 45 existing plus 5 requested gives 0 and is allowed.
                var quotaExceedCount = (totalAcceptedCount + targetResources.Count) - 50;
                if (quotaExceedCount > 0)
                {
                    return new StatusDto()
                    {
                        IsSuccess = false,
                        Message = $"{quotaExceedCount} Extra Users Added in RequestInPolicyUsers. Please remove extra users!"
                    };
                }

                foreach (var targetResource in targetResources)
                {
                    // Presence is tested on source and role only, as with Bookin.
                    var isResourceExists = resourceResources.Any(c => c.SourceResourceId == targetResource.ResourceId && c.BitRoleId == (int)RoleTypes.Requestin);

                    if (isResourceExists == false)
                    {
                        // map resource resource
                        var resourceResource = new CResourceResource();
                        resourceResource.SourceResourceId = targetResource.ResourceId;
                        resourceResource.TargetResourceId = (int)sourceResource.ResourceId;
                        resourceResource.BitRoleId = (int)RoleTypes.Requestin;
                        resourceResource.BitResourceAssignmentFlagsId = (int)ResourceAssignmentFlags.ExgPolicy;
                        uow.GetDbSet<CResourceResource>().Add(resourceResource);
                    }
                }

                // save changes
                uow.SaveChanges();

                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "RequestInPolicyUsers succesfully added"
                };

            }
        }

        /// <summary>
        /// Lists Requestin policy users. These are the same rows GetResourceMailboxDetails tests
        /// for RequestInPolicy and HeldForModerationInPolicy.
        /// </summary>
        public PolicyUserListDto GetResourceMailboxRequestInPolicyUsers(int mailboxId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mailboxId && f.MarkForDelete == 0);

                if (sourceResource == null)
                    return null;

                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.TargetResourceId == sourceResource.ResourceId &&
                               c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                               c.BitRoleId == (int)RoleTypes.Requestin && c.MarkForDelete == 0)
                        .ToList();

                var users = new List<RecipientAccessSettings>();

                foreach (var relationship in resourceResources)
                {
                    // One query per policy row: a user with no live DB mailbox row is dropped, and
                    // two live rows throw.
                    var targetResource =
                        uow.GetDbSet<CExchangeDBMailbox>()
                            .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                            .SingleOrDefault(
                                f => f.ResourceId == relationship.SourceResourceId && f.MarkForDelete == 0);
                    if (targetResource != null)
                    {
                        users.Add(new RecipientAccessSettings { Email = targetResource.UsrPrincipalName, ResourceId = targetResource.ResourceId });
                    }
                };

                return new PolicyUserListDto
                {
                    Users = users
                };
            }
        }

        /// <summary>
        /// Soft-deletes the listed users' Requestin rows; rows of other roles for the same users
        /// are untouched.
        /// </summary>
        public StatusDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources = uow.GetDbSet<CResourceResource>().Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0).ToList();

                var targetResources = uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId)).ToList();

                foreach (var targetResource in targetResources)
                {
                    // Including the role in the match leaves the same user's Bookin and Requestout
                    // rows alone.
                    var existingResourceResource = resourceResources.SingleOrDefault(c => c.SourceResourceId == targetResource.ResourceId && c.BitRoleId == (int)RoleTypes.Requestin);
                    if (existingResourceResource != null)
                    {
                        existingResourceResource.MarkForDelete = 1;
                    }
                }

                // save changes
                uow.SaveChanges();

                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "RequestInPolicyUsers succesfully removed"
                };

            }
        }

        /// <summary>
        /// Requestout version of the policy add, with the same cap of 50 and the same source and
        /// target direction.
        /// </summary>
        public StatusDto AddResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0)
                        .ToList();

                var targetResources =
                    uow.GetDbSet<CExchangeMailbox>()
                        .Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId))
                        .ToList();

                int totalAcceptedCount =
                    resourceResources.Where(
                            c => c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy
                                 && c.BitRoleId == (int)RoleTypes.Requestout)
                        .Select(c => c.BitResourceAssignmentFlagsId)
                        .ToList()
                        .Count();

                // The excess is computed before any row is added, so a refusal leaves the policy
                // unchanged.
                var quotaExceedCount = (totalAcceptedCount + targetResources.Count) - 50;
                if (quotaExceedCount > 0)
                {
                    return new StatusDto()
                    {
                        IsSuccess = false,
                        Message =
                            $"{quotaExceedCount} Extra Users Added in RequestOutPolicyUsers. Please remove extra users!"
                    };
                }

                foreach (var targetResource in targetResources)
                {
                    // A requested user who is already present is skipped silently, but was still
                    // counted toward the cap above.
                    var isResourceExists =
                        resourceResources.Any(c => c.SourceResourceId == targetResource.ResourceId
                                                   && c.BitRoleId == (int)RoleTypes.Requestout);

                    if (isResourceExists == false)
                    {
                        // map resource resource
                        var resourceResource = new CResourceResource();
                        resourceResource.SourceResourceId = targetResource.ResourceId;
                        resourceResource.TargetResourceId = (int)sourceResource.ResourceId;
                        resourceResource.BitRoleId = (int)RoleTypes.Requestout;
                        resourceResource.BitResourceAssignmentFlagsId = (int)ResourceAssignmentFlags.ExgPolicy;
                        uow.GetDbSet<CResourceResource>().Add(resourceResource);
                    }
                }


                // save changes
                uow.SaveChanges();

                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "RequestOutPolicyUsers succesfully added"
                };

            }
        }

        /// <summary>
        /// Lists Requestout policy users. Returns null when the mailbox has no live DB row, and an
        /// empty Users list when it exists but has no such users.
        /// </summary>
        public PolicyUserListDto GetResourceMailboxOutPolicyUsers(int mailboxId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mailboxId && f.MarkForDelete == 0);

                if (sourceResource == null)
                    return null;

                var resourceResources =
                    uow.GetDbSet<CResourceResource>()
                        .Where(c => c.TargetResourceId == sourceResource.ResourceId &&
                               c.BitResourceAssignmentFlagsId == (int)ResourceAssignmentFlags.ExgPolicy &&
                               c.BitRoleId == (int)RoleTypes.Requestout && c.MarkForDelete == 0)
                        .ToList();

                var users = new List<RecipientAccessSettings>();

                foreach (var relationship in resourceResources)
                {
                    // Per-row lookup with the same rules as the Bookin and Requestin listings.
                    var targetResource =
                        uow.GetDbSet<CExchangeDBMailbox>()
                            .OrderByDescending(x => x.UpdatedTime ?? x.CreatedTime)
                            .SingleOrDefault(
                                f => f.ResourceId == relationship.SourceResourceId && f.MarkForDelete == 0);
                    if (targetResource != null)
                    {
                        users.Add(new RecipientAccessSettings { Email = targetResource.UsrPrincipalName, ResourceId = targetResource.ResourceId });
                    }
                };

                return new PolicyUserListDto
                {
                    Users = users
                };
            }
        }

        /// <summary>
        /// Soft-deletes the listed users' Requestout rows and reports success once it completes.
        /// </summary>
        public StatusDto RemoveResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxDet.MapExchangeMailboxId && f.MarkForDelete == 0);

                var resourceResources = uow.GetDbSet<CResourceResource>().Where(c => c.TargetResourceId == sourceResource.ResourceId && c.MarkForDelete == 0).ToList();

                var targetResources = uow.GetDbSet<CExchangeMailbox>().Where(c => mbxDet.RecipientResourceIdList.Any(p => p == c.ResourceId)).ToList();

                foreach (var targetResource in targetResources)
                {
                    // Two live Requestout rows for one user make SingleOrDefault throw before
                    // anything is saved.
                    var existingResourceResource = resourceResources.SingleOrDefault(c => c.SourceResourceId == targetResource.ResourceId && c.BitRoleId == (int)RoleTypes.Requestout);
                    if (existingResourceResource != null)
                    {
                        existingResourceResource.MarkForDelete = 1;
                    }
                }

                // save changes
                uow.SaveChanges();
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "RequestOutPolicyUsers succesfully removed"
                };

            }
        }

        /// <summary>
        /// Replaces a mailbox's booking settings. Each named setting row is flagged MarkForDelete
        /// and, when the request carries a value, a fresh row is added, so an edit creates a new
        /// row instead of changing the old one. Everything is committed by one SaveChanges.
        /// </summary>
        public StatusDto UpdateResourceMaiboxPolicySettings(ResourceMailboxPropertiesDto mbxProperties)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                // The DB row serves only as an existence check; if it is missing, a plain
                // Exception is thrown before any change.
                var sourceResource = uow.GetDbSet<CExchangeDBMailbox>().SingleOrDefault(
                 f => f.MapExchangeMailboxID == mbxProperties.MailboxProperties.MailboxId && f.MarkForDelete == 0);

                if (sourceResource == null)
                    throw new Exception("This ExchangeMailbox is not exist");

                // Live setting rows are loaded into a List. New rows are appended to this same
                // list, and the retired rows stay tracked so their MarkForDelete is saved.
                var userMailboxSettings = uow.GetDbSet<CExchangeMailboxUserMailboxSetting>()
                    .Where(f => f.CExchangeMailbox.ExchangeMailboxId == mbxProperties.MailboxProperties.MailboxId && f.MarkForDelete == 0).ToList();


                // Looked up by ExchangeMailboxId with FirstOrDefault and no MarkForDelete filter;
                // this is the row whose DisplayName is set next.
                var exchangemaibox = uow.GetDbSet<CExchangeMailbox>().FirstOrDefault(c => c.ExchangeMailboxId == mbxProperties.MailboxProperties.MailboxId);
                // The display name is written to the mailbox row, not to a setting row (kept when none is sent). The getter
                // reads ResourcDisplayName from the settings instead.
                exchangemaibox.DisplayName = mbxProperties.MailboxProperties.ResourceDisplayName ?? exchangemaibox.DisplayName;
                // A live setting is retired first, whatever the request holds, so a null or empty
                // value clears it. Text flags store 1 only for the exact text "True"; "true" or
                // "yes" store 0. Two live rows with one name make SingleOrDefault throw.
                var allowConflictChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_AllowConflicts");
                if (allowConflictChk != null)
                    allowConflictChk.MarkForDelete = 1;
                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.AllowConflicts))
                {
                    // Added to the list here; the new rows are saved with the list below.
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_AllowConflicts",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AllowConflicts == "True" ? 1 : 0),
                    });
                }

                var bookingWindowInDaysChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_BookingWindowInDays");
                if (bookingWindowInDaysChk != null)
                    bookingWindowInDaysChk.MarkForDelete = 1;

                // Numeric settings are parsed with Convert.ToInt32: "30" stores 30, while text
                // such as "30 days" throws FormatException before SaveChanges runs.
                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.BookingWindowInDays))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_BookingWindowInDays",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.BookingWindowInDays),
                    });
                }

                var maximumDurationInMinutesChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes");
                if (maximumDurationInMinutesChk != null)
                    maximumDurationInMinutesChk.MarkForDelete = 1;
                // Same number rule as the booking window; an empty value clears the limit.
                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.MaximumDurationInMinutes))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_MaximumDurationInMinutes",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.MaximumDurationInMinutes),
                    });
                }

                // The boolean settings from here on follow the same "True" test and clearing rule
                // as Exg_AllowConflicts.
                var allowRecurringMeetingsChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings");
                if (allowRecurringMeetingsChk != null)
                    allowRecurringMeetingsChk.MarkForDelete = 1;


                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.AllowRecurringMeetings))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_AllowRecurringMeetings",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AllowRecurringMeetings == "True" ? 1 : 0),
                    });
                }

                var enforceSchedulingHorizonChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon");
                if (enforceSchedulingHorizonChk != null)
                    enforceSchedulingHorizonChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.EnforceSchedulingHorizon))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_EnforceSchedulingHorizon",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.EnforceSchedulingHorizon == "True" ? 1 : 0),
                    });
                }

                var scheduleOnlyDuringWorkHoursChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours");
                if (scheduleOnlyDuringWorkHoursChk != null)
                    scheduleOnlyDuringWorkHoursChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.ScheduleOnlyDuringWorkHours))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_ScheduleOnlyDuringWorkHours",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.ScheduleOnlyDuringWorkHours == "True" ? 1 : 0),
                    });
                }

                // MaximumConflictInstances is numeric like the booking window, so it goes through
                // the plain Convert.ToInt32 parse and has no "True" test.
                var maximumConflictInstancesChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances");
                if (maximumConflictInstancesChk != null)
                    maximumConflictInstancesChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.MaximumConflictInstances))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_MaximumConflictInstances",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.MaximumConflictInstances),
                    });
                }

                var processExternalMeetingMessageChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage");
                if (processExternalMeetingMessageChk != null)
                    processExternalMeetingMessageChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.ProcessExternalMeetingMessage))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_ProcessExternalMeetingMessage",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.ProcessExternalMeetingMessage == "True" ? 1 : 0),
                    });
                }

                // The request field AllowRecurringMeetingsConvertToInstance is stored under
                // Exg_ConvertOriginalSubjectToInstanceSubject, the name both readers in this class
                // use.
                var allowRecurringMeetingsConvertToInstanceChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject");
                if (allowRecurringMeetingsConvertToInstanceChk != null)
                    allowRecurringMeetingsConvertToInstanceChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.AllowRecurringMeetingsConvertToInstance))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_ConvertOriginalSubjectToInstanceSubject",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AllowRecurringMeetingsConvertToInstance == "True" ? 1 : 0),
                    });
                }

                var enableResponseDetailsChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_EnableResponseDetails");
                if (enableResponseDetailsChk != null)
                    enableResponseDetailsChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.EnableResponseDetails))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_EnableResponseDetails",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.EnableResponseDetails == "True" ? 1 : 0),
                    });
                }

                var removeEmailBodyFromOrgMessageChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage");
                if (removeEmailBodyFromOrgMessageChk != null)
                    removeEmailBodyFromOrgMessageChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.RemoveEmailBodyFromOrgMessage))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_RemoveEmailBodyFromOrgMessage",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.RemoveEmailBodyFromOrgMessage == "True" ? 1 : 0),
                    });
                }

                var autoAcceptMeetingsChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings");
                if (autoAcceptMeetingsChk != null)
                    autoAcceptMeetingsChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.AutoAcceptMeetings))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_AutoAcceptMeetings",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AutoAcceptMeetings == "True" ? 1 : 0),
                    });
                }

                var allowQualifiedResourcesForConflictsChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts");
                if (allowQualifiedResourcesForConflictsChk != null)
                    allowQualifiedResourcesForConflictsChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.AllowQualifiedResourcesForConflicts))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_AllowQualifiedResourcesForConflicts",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AllowQualifiedResourcesForConflicts == "True" ? 1 : 0),
                    });
                }

                var scheduleExternalMeetingMessagesChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages");
                if (scheduleExternalMeetingMessagesChk != null)
                    scheduleExternalMeetingMessagesChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.ScheduleExternalMeetingMessages))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_ScheduleExternalMeetingMessages",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.ScheduleExternalMeetingMessages == "True" ? 1 : 0),
                    });
                }

                var enableAddressLogChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_EnableAddressLog");
                if (enableAddressLogChk != null)
                    enableAddressLogChk.MarkForDelete = 1;

                if (!string.IsNullOrEmpty(mbxProperties.MailboxProperties.EnableAddressLog))
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_EnableAddressLog",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.EnableAddressLog == "True" ? 1 : 0),
                    });
                }

                // ScheduleExternals is a nullable number stored as it is. Only null clears it, so
                // 0 is stored as a real value; the readers cast it back to SchedulingOptions.
                var exGnableScheduleExternal = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternal");
                if (exGnableScheduleExternal != null)
                    exGnableScheduleExternal.MarkForDelete = 1;
                Int32? scheduleExGValue = mbxProperties.MailboxProperties.ScheduleExternals;
                if (scheduleExGValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_ScheduleExternal",
                        UserMailboxSettingValue = Convert.ToInt32(scheduleExGValue),
                    });
                }

                var exGDefaultStatusForInformation = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForInformation");
                if (exGDefaultStatusForInformation != null)
                    exGDefaultStatusForInformation.MarkForDelete = 1;
                // The status enums are stored by numeric value and read back by a cast, so the
                // stored numbers must stay aligned with the SchedulingStatusOptions members.
                Int32? dsfoValue = (int?)mbxProperties.MailboxProperties.DefaultStatusForInformation;
                if (dsfoValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultStatusForInformation",
                        UserMailboxSettingValue = Convert.ToInt32(dsfoValue),
                    });
                }

                var exGDefaultStatusForWarning = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForWarning");
                if (exGDefaultStatusForWarning != null)
                    exGDefaultStatusForWarning.MarkForDelete = 1;
                Int32? dsfwValue = (int?)mbxProperties.MailboxProperties.DefaultStatusForWarning;
                // Testing the property rather than dsfwValue gives the same result, because the
                // cast keeps null as null.
                if (mbxProperties.MailboxProperties.DefaultStatusForWarning != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultStatusForWarning",
                        UserMailboxSettingValue = Convert.ToInt32(dsfwValue),
                    });
                }

                var exGDefaultStatusForReject = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForReject");
                if (exGDefaultStatusForReject != null)
                    exGDefaultStatusForReject.MarkForDelete = 1;
                Int32? dsfrValue = (int?)mbxProperties.MailboxProperties.DefaultStatusForReject;
                if (dsfrValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultStatusForReject",
                        UserMailboxSettingValue = Convert.ToInt32(dsfrValue),
                    });
                }

                var exGDefaultMessageForInformation = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForInformation");
                if (exGDefaultMessageForInformation != null)
                    exGDefaultMessageForInformation.MarkForDelete = 1;
                // Message texts go into UserMailboxSettingValue1, the string column. Only null
                // clears them, so an empty string is stored as its own row.
                String dmfoValue = mbxProperties.MailboxProperties.DefaultMessageForInformation;
                if (dmfoValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultMessageForInformation",
                        UserMailboxSettingValue1 = dmfoValue,
                    });
                }

                var exGDefaultMessageForWarning = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForWarning");
                if (exGDefaultMessageForWarning != null)
                    exGDefaultMessageForWarning.MarkForDelete = 1;
                String dmfwValue = mbxProperties.MailboxProperties.DefaultMessageForWarning;
                if (dmfwValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultMessageForWarning",
                        UserMailboxSettingValue1 = dmfwValue,
                    });
                }

                var exGDefaultMessageForReject = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForReject");
                if (exGDefaultMessageForReject != null)
                    exGDefaultMessageForReject.MarkForDelete = 1;
                String dmfrValue = mbxProperties.MailboxProperties.DefaultMessageForReject;
                if (dmfrValue != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_DefaultMessageForReject",
                        UserMailboxSettingValue1 = dmfrValue,
                    });
                }

                var allowRecurringMeetingDurationChk = userMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetingsDuration");
                if (allowRecurringMeetingDurationChk != null)
                    allowRecurringMeetingDurationChk.MarkForDelete = 1;

                // Unlike the other flags, this one is tested only for null, so an empty string
                // adds a row with value 0 instead of clearing the setting. The name stored is
                // Exg_AllowRecurringMeetingsDuration.
                if (mbxProperties.MailboxProperties.AllowRecurringMeetingDuration != null)
                {
                    userMailboxSettings.Add(new CExchangeMailboxUserMailboxSetting
                    {
                        UserMailboxSetting = "Exg_AllowRecurringMeetingsDuration",
                        UserMailboxSettingValue = Convert.ToInt32(mbxProperties.MailboxProperties.AllowRecurringMeetingDuration == "True" ? 1 : 0),
                    });
                }

                // the settings given above are new rows of the mailbox
                foreach (var setting in userMailboxSettings.Where(x => x.CExchangeMailboxUserMailboxSettingId == 0))
                {
                    // Rows with id 0 are the ones added in this call. Each gets the request's
                    // mailbox id as its foreign key before it is attached to the context.
                    setting.ExchangeMailboxId = mbxProperties.MailboxProperties.MailboxId;
                    uow.GetDbSet<CExchangeMailboxUserMailboxSetting>().Add(setting);
                }
                // One commit covers the display name, the retired rows and the new rows. A parse
                // error earlier means this line is never reached.
                uow.SaveChanges();
                return new StatusDto()
                {
                    IsSuccess = true,
                    Message = "BookInPolicy succesfully updated"
                };

            }
        }

        /// <summary>
        /// Reads the booking settings back in the shape UpdateResourceMaiboxPolicySettings accepts,
        /// together with a set of fixed flags.
        /// </summary>
        public ResourceMailboxPropertiesDto GetResourceMaiboxPolicySettings(int mailboxId)
        {
            using (var uow = UowProvider.CreateUnitOfWorkScope())
            {
                // Takes the first DB row for the id, with no ordering and no MarkForDelete filter;
                // its UserMailboxSettings feed every field below.
                var exchangemailbox = uow.GetDbSet<CExchangeDBMailbox>()
                                                .FirstOrDefault(x => x.MapExchangeMailboxID == mailboxId);

                // The fields use the same conversions as GetResourceMailboxDetails: "True" or
                // "False" text for flags, number text for numbers, null when missing, and Single
                // throwing on a duplicated setting name.
                var policyResource = new ResourceMailboxPropertiesDto();

                policyResource.MailboxProperties = new ExchangeResourceMailboxDto()
                {
                    ResourceId = exchangemailbox.ResourceId,
                    ResourceDisplayName = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "ResourcDisplayName") != null ? exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "ResourcDisplayName").UserMailboxSettingValue1 : null,
                    AllowConflicts = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowConflicts") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowConflicts").UserMailboxSettingValue == 1).ToString() : null,
                    BookingWindowInDays = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_BookingWindowInDays") != null ? exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_BookingWindowInDays").UserMailboxSettingValue.ToString() : null,
                    MaximumDurationInMinutes = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes") != null ? exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumDurationInMinutes").UserMailboxSettingValue.ToString() : null,
                    AllowRecurringMeetings = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetings").UserMailboxSettingValue == 1).ToString() : null,
                    EnforceSchedulingHorizon = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnforceSchedulingHorizon").UserMailboxSettingValue == 1).ToString() : null,
                    ScheduleOnlyDuringWorkHours = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleOnlyDuringWorkHours").UserMailboxSettingValue == 1).ToString() : null,
                    MaximumConflictInstances = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances") != null ? exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_MaximumConflictInstances").UserMailboxSettingValue.ToString() : null,
                    ProcessExternalMeetingMessage = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ProcessExternalMeetingMessage").UserMailboxSettingValue == 1).ToString() : null,
                    AllowRecurringMeetingsConvertToInstance = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ConvertOriginalSubjectToInstanceSubject").UserMailboxSettingValue == 1).ToString() : null,
                    EnableResponseDetails = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableResponseDetails") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableResponseDetails").UserMailboxSettingValue == 1).ToString() : null,
                    RemoveEmailBodyFromOrgMessage = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_RemoveEmailBodyFromOrgMessage").UserMailboxSettingValue == 1).ToString() : null,
                    AutoAcceptMeetings = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AutoAcceptMeetings").UserMailboxSettingValue == 1).ToString() : null,
                    AllowQualifiedResourcesForConflicts = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowQualifiedResourcesForConflicts").UserMailboxSettingValue == 1).ToString() : null,
                    ScheduleExternalMeetingMessages = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_ScheduleExternalMeetingMessages").UserMailboxSettingValue == 1).ToString() : null,
                    EnableAddressLog = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_EnableAddressLog") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_EnableAddressLog").UserMailboxSettingValue == 1).ToString() : null,
                    ScheduleExternal = (SchedulingOptions?)exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_ScheduleExternal")?.UserMailboxSettingValue,
                    DefaultStatusForInformation = (SchedulingStatusOptions?)exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForInformation")?.UserMailboxSettingValue,
                    DefaultStatusForWarning = (SchedulingStatusOptions?)exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForWarning")?.UserMailboxSettingValue,
                    DefaultStatusForReject = (SchedulingStatusOptions?)exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_DefaultStatusForReject")?.UserMailboxSettingValue,
                    DefaultMessageForInformation = exchangemailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForInformation")?.UserMailboxSettingValue1,
                    DefaultMessageForWarning = exchangemailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForWarning")?.UserMailboxSettingValue1,
                    DefaultMessageForReject = exchangemailbox.UserMailboxSettings.SingleOrDefault(x => x.UserMailboxSetting == "Exg_DefaultMessageForReject")?.UserMailboxSettingValue1,
                    AllowRecurringMeetingDuration = exchangemailbox.UserMailboxSettings.FirstOrDefault(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetingsDuration") != null ? (exchangemailbox.UserMailboxSettings.Single(x => x.UserMailboxSetting == "Exg_AllowRecurringMeetingsDuration").UserMailboxSettingValue == 1).ToString() : null,


                };
                // These flags are constants rather than stored settings, so every mailbox gets the
                // same values.
                policyResource.ResourceChangeOwner = true;
                policyResource.ResourceAuthenticationRequiresl = true;
                policyResource.ResourceSendingConfirmation = false;
                policyResource.RemoveItems = false;
                policyResource.RemoveItemsPreserveFolderCalendar = false;
                policyResource.RemoveItemsModifiedBeforeDays = false;
                policyResource.ResourceSubscribingUpdatingDetails = false;
                policyResource.ResourceSubscribingDeletingDetails = false;
                policyResource.ResourceResourceRequestApprovalNotification = true;
                policyResource.ResourceUpdatingResourceDetails = false;
                policyResource.ResourceDeleteResourceDetails = false;
                policyResource.ResourceIdentityConfirmationWhenCreate = true;
                policyResource.ResourceIdentityConfirmationWhenReset = false;
                policyResource.ResourceIdentityConfirmationWhenChange = false;
                policyResource.ResourceIdentityConfirmationWhenChangeSubscribing = false;

                return policyResource;
            }

        }

        #region  private methods

        /// <summary>
        /// Returns the identity of the resource on the other side of a relationship. A row whose
        /// source is id gives its target's ResourceIdentity; failing that, a row whose target is id
        /// gives its source's. Example: a row 5→9 gives the identity of 9 for id 5, and the
        /// identity of 5 for id 9. A null id, no collection or no matching row returns null.
        /// </summary>
        private static string GetResourceIdentityById(int? id, EntityCollection<CResourceResource> c = null)
        {
            if (id == null)
                return null;

            if (c != null)
            {
                var rv = c.Where(x => x.SourceResourceId == id);

                // Source matches win over target matches, and only the first row of each kind is
                // used.
                if (rv.Any())
                    return rv.First().TargetResource.ResourceIdentity;

                rv = c.Where(x => x.TargetResourceId == id);

                if (rv.Any())
                    return rv.First().SourceResource.ResourceIdentity;
            }

            return null;
        }

        #endregion
        #endregion
    }
}
