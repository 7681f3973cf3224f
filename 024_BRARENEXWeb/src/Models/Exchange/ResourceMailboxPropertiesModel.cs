/*
 * Holds a resource mailbox's booking policy as a form model: the processing mode, scheduling
 * limits, deletion options and an extra response text. Every setting except MailboxId,
 * AdditionalResponse and OrganizationMSOLId has a matching bIs...Updated flag that starts false,
 * so a caller can mark which settings changed. Nothing in this model sets those flags or keeps
 * them in step with their values.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Namespaces

    using System.Web.Mvc;

    using Shared;

    using Web.Attributes.Validation;

    #endregion Namespaces

    public class ResourceMailboxPropertiesModel : StatusModel
    {
        #region Public Properties

        public int MailboxId { get; set; }

        public bool AllowConflicts { get; set; }

        /// <summary>
        /// Is a plain string, not an enum, so this model accepts any value for it.
        /// </summary>
        public string AutomateProcessing { get; set; }

        public bool AllowRecurringMeetings { get; set; }

        public bool ScheduleOnlyDuringWorkHours { get; set; }

        public bool EnforceSchedulingHorizon { get; set; }

        /// <summary>
        /// Is the only member with a validation attribute, which takes a resource name and a code.
        /// Because int cannot be null, the property reads 0 whenever no value has been assigned.
        /// </summary>
        [LocalizedRequired("resource-mailbox-policy", "JS1")]
        public int BookingWindowInDays { get; set; }

        public int MaximumDurationInMinutes { get; set; }

        public int MaximumConflictInstances { get; set; }

        /// <summary>
        /// No range is enforced here, so negatives and values above 100 pass through this model, as
        /// with the other numeric limits.
        /// </summary>
        public int ConflictPercentageAllowed { get; set; }

        public bool ForwardRequestsToDelegates { get; set; }

        public bool DeleteAttachments { get; set; }

        public bool DeleteComments { get; set; }

        public bool DeleteSubject { get; set; }

        public bool DeleteNonCalendarItems { get; set; }

        public bool AddOrganizerToSubject { get; set; }

        public bool RemovePrivateProperty { get; set; }
        public bool OrganizerInfo { get; set; }
        public bool AddAdditionalResponse { get; set; }
        /// <summary>
        /// Has no Updated flag of its own; only AddAdditionalResponse has one.
        /// </summary>
        public string AdditionalResponse { get; set; }
        public bool TentativePendingApproval { get; set; }
        public bool AllRequestOutOfPolicy { get; set; }
        public bool AllBookInPolicy { get; set; }
        public bool AllRequestInPolicy { get; set; }
        public string OrganizationMSOLId { get; set; }
        /// <summary>
        /// These flags are public fields rather than properties, so MVC's default model binder does
        /// not fill them from a posted form. Each one stays false until code sets it.
        /// </summary>
        public bool bIsAllRequestOutOfPolicyUpdated = false;
        public bool bIsAllBookInPolicyUpdated = false;
        public bool bIsAllRequestInPolicyUpdated = false;
        public bool bIsAllowConflictsUpdated = false;
        public bool bIsAutomateProcessingUpdated = false;
        public bool bIsAllowRecurringMeetingsUpdated = false;
        public bool bIsScheduleOnlyDuringWorkHoursUpdated = false;
        public bool bIsEnforceSchedulingHorizonUpdated = false;
        public bool bIsBookingWindowInDaysUpdated = false;
        public bool bIsMaximumDurationInMinutesUpdated = false;
        public bool bIsMaximumConflictInstancesUpdated = false;
        public bool bIsConflictPercentageAllowedUpdated = false;
        public bool bIsForwardRequestsToDelegatesUpdated = false;
        public bool bIsDeleteAttachmentsUpdated = false;
        public bool bIsDeleteCommentsUpdated = false;
        public bool bIsDeleteSubjectUpdated = false;
        public bool bIsDeleteNonCalendarItemsUpdated = false;
        public bool bIsAddOrganizerToSubjectUpdated = false;
        public bool bIsRemovePrivatePropertyUpdated = false;
        public bool bIsOrganizerInfoUpdated = false;
        public bool bIsAddAdditionalResponseUpdated = false;
        public bool bIsTentativePendingApprovalUpdated = false;

        #endregion Public Properties
    }
}
