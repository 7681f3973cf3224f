/*
 * Describes one recurring duration: its display name, its length in months, its type and its
 * owner, along with the users who added, changed or deleted it.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class RecurringDurationModel : TemplateModel
    {
        public int RecurringDurationId { get; set; }
        public string DisplayName { get; set; }
        public int Months { get; set; }
        public string RecurringType { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// These three user ids are nullable, unlike OwnerId, so any of them may be absent.
        /// </summary>
        public int? AddedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public int? DeletedBy { get; set; }
    }
}
