/*
 * Describes a billing period by display name and length in months, with owner and audit user ids
 * hidden from serialization.
 */
namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;
    using System.Web;

    public class RecurringDurationDto : StatusDto
    {
        #region Public Properties

        public int RecurringDurationId { get; set; }

        /// <summary>
        /// Validation rejects a null, empty or whitespace-only name.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string DisplayName { get; set; }

        /// <summary>
        /// Months must be at least 1; 0 or a negative count fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Range(1, int.MaxValue)]
        public int Months { get; set; }

        public string RecurringType { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int? AddedBy { get; set; }

        [IgnoreDataMember]
        public int? ModifiedBy { get; set; }

        [IgnoreDataMember]
        public int? DeletedBy { get; set; }

        #endregion
    }
}
