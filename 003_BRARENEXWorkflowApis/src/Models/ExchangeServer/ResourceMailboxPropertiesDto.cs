using BRARENEX.Workflow.Apis.Models.Shared;
using System;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Contains resource mailbox properties
    /// </summary>
    public class ResourceMailboxPropertiesDto : StatusDto
    {
     
        /// <summary>
        /// Id against which record exist in ExchangeMailboxes
        /// </summary>
        public int MailboxId { get; set; }

        /// <summary>
        /// True, if allow to book conflict appointments.
        /// </summary>
        public bool AllowConflicts { get; set; }

        /// <summary>
        /// Automate Processing.
        /// None: The resource mailbox information will only be updated by delegates or delegate rooms.
        /// AutoUpdate: The resource mailbox information, including delegates, will be automatically updated in the resource mailbox.
        /// AutoAccept: The resource mailbox will automatically accept or decline meetings with room mailboxes
        /// </summary>
        public string AutomateProcessing { get; set; }

        /// <summary>
        /// True, If allow meetings that occurs regularly such as a daily staff meeting that meets every Friday at 9:00 AM.
        /// </summary>
        public bool AllowRecurringMeetings { get; set; }

        /// <summary>
        /// True, if only request for picked only for during working hours
        /// </summary>
        public bool ScheduleOnlyDuringWorkHours { get; set; }

        /// <summary>
        /// True, if request is inside existing settings for future appointments (how far in the future meetings can be scheduled) 
        /// </summary>
        public bool EnforceSchedulingHorizon { get; set; }

        /// <summary>
        /// How many days in advance appointments are allowed
        /// </summary>
        public int BookingWindowInDays { get; set; }

        /// <summary>
        /// In minutes how long can meeting last
        /// </summary>
        public int MaximumDurationInMinutes { get; set; }

        /// <summary>
        /// Maximum occurrences allowed to book
        /// </summary>
        public int MaximumConflictInstances { get; set; }

        /// <summary>
        /// Maximum percentage of requests allowed for conflicting in future
        /// </summary>
        public int ConflictPercentageAllowed { get; set; }

        /// <summary>
        /// Boolean, specifying whether to forward meeting requests to users designated as delegates
        /// </summary>
        public bool ForwardRequestsToDelegates { get; set; }

        /// <summary>
        /// Boolean, specifying whether to remove meeting item attachments
        /// </summary>
        public bool DeleteAttachments { get; set; }

        /// <summary>
        /// Boolean, specifying whether to remove all text in the body field of the incoming meeting request or any of its responses, but not the text in the meeting template.
        /// </summary>
        public bool DeleteComments { get; set; }

        /// <summary>
        /// Boolean, specifying whether to remove text in the meeting request subject field of incoming meeting requests and responses.
        /// </summary>
        public bool DeleteSubject { get; set; }

        /// <summary>
        /// Boolean, specifying whether to remove messages that are not calendar items.
        /// </summary>
        public bool DeleteNonCalendarItems { get; set; }

        /// <summary>
        /// Boolean, specifying whether to add organizer to subject
        /// </summary>
        public bool AddOrganizerToSubject { get; set; }

        /// <summary>
        /// Boolean, specifying whether to remove the property for private meeting items.
        /// </summary>
        public bool RemovePrivateProperty { get; set; }

        /// <summary>
        /// Boolean, specifying whether to add additional text indicating that the resource mailbox is not the recipient of the meeting request.
        /// </summary>
        public bool OrganizerInfo { get; set; }

        /// <summary>
        /// Boolean, specifying whether to add additional text to the meeting response message.
        /// </summary>
        public bool AddAdditionalResponse { get; set; }

        /// <summary>
        /// The additional response text to add to the meeting response message
        /// </summary>
        public string AdditionalResponse { get; set; }

        /// <summary>
        /// Boolean, specifying whether to allow requests out of booking policy to be added to calendar
        /// </summary>
        public bool TentativePendingApproval { get; set; }

        /// <summary>
        /// True, if allow all out of policy requests
        /// </summary>
        public bool AllRequestOutOfPolicy { get; set; }

        /// <summary>
        /// True, if allowed all in policy requests accepted automatically
        /// </summary>
        public bool AllBookInPolicy { get; set; }

        /// <summary>
        /// True, if allowed accpt all responses by default
        /// </summary>
        public bool AllRequestInPolicy { get; set; }
       
        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAllRequestOutOfPolicyUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAllBookInPolicyUpdated;


        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAllRequestInPolicyUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAllowConflictsUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAutomateProcessingUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAllowRecurringMeetingsUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsScheduleOnlyDuringWorkHoursUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsEnforceSchedulingHorizonUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsBookingWindowInDaysUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsMaximumDurationInMinutesUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsMaximumConflictInstancesUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsConflictPercentageAllowedUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsForwardRequestsToDelegatesUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsDeleteAttachmentsUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsDeleteCommentsUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsDeleteSubjectUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsDeleteNonCalendarItemsUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAddOrganizerToSubjectUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsRemovePrivatePropertyUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsOrganizerInfoUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsAddAdditionalResponseUpdated;

        /// <summary>
        /// Specifies whether the Exchange properties, excluding the MailboxId property, were updated.
        /// </summary>
        public bool bIsTentativePendingApprovalUpdated;
    
        /// <summary>
        /// The resource mailbox's booking settings as stored (see ExchangeResourceMailboxDto).
        /// </summary>
        public BRARENEX.Web.Models.Exchange.ExchangeResourceMailboxDto MailboxProperties { get; set; }

        /// <summary>
        /// The resource's notification and confirmation switches.
        /// </summary>
        public bool ResourceChangeOwner { get; set; }
        public bool ResourceAuthenticationRequiresl { get; set; }
        public bool ResourceSendingConfirmation { get; set; }
        public bool RemoveItems { get; set; }
        public bool RemoveItemsPreserveFolderCalendar { get; set; }
        public bool RemoveItemsModifiedBeforeDays { get; set; }
        public bool ResourceSubscribingUpdatingDetails { get; set; }
        public bool ResourceSubscribingDeletingDetails { get; set; }
        public bool ResourceResourceRequestApprovalNotification { get; set; }
        public bool ResourceUpdatingResourceDetails { get; set; }
        public bool ResourceDeleteResourceDetails { get; set; }
        public bool ResourceIdentityConfirmationWhenCreate { get; set; }
        public bool ResourceIdentityConfirmationWhenReset { get; set; }
        public bool ResourceIdentityConfirmationWhenChange { get; set; }
        public bool ResourceIdentityConfirmationWhenChangeSubscribing { get; set; }

        /// The booking settings as the resource mailbox transaction keeps them (ExUserMailboxPolicy), for the mailbox
        /// and the user who asks.
        public int ExchangeMailboxId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int LoginUserId { get; set; }
        public bool AutoAcceptAgent { get; set; }
        public bool AutoProcessMeetingRequests { get; set; }
        public bool AcceptMeetingOnlyDuringWorkHrs { get; set; }
        public bool DeclineDuplicateMeetings { get; set; }
        public bool DeclineMeetingBeyondLimit { get; set; }
        public int MaxMeetingLimit { get; set; }
        public bool DeclineConflictingRecurringMeetings { get; set; }
        public bool DeclineConflictingMeetings { get; set; }
        public string AutomatedMeetingProcessing { get; set; }
        public bool AddConfirmationToMeeting { get; set; }
    }
}
