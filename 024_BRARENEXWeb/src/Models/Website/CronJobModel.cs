namespace BRARENEX.Web.Models.Website
{
    using System.ComponentModel.DataAnnotations;

    using Attributes.Validation;
    using Shared;

    /// <summary>
    /// The cron job model.
    /// </summary>
    public class CronJobModel : TemplateModel
    {

        /// <summary>
        /// Gets or sets CronJobId.
        /// </summary>
        public int CronJobId { get; set; }

        /// <summary>
        /// Gets or sets WebsiteId.
        /// </summary>
        [Required]
        public int WebsiteId { get; set; }

        /// <summary>
        /// Required, with its error text looked up under key JS50 in the website-dashboard
        /// resources, so the message follows the user's language.
        /// </summary>
        [LocalizedRequired("website-dashboard", "JS50")]
        public string CJCommand { get; set; }

        /// <summary>
        /// Also required, with the message from key JS49.
        /// </summary>
        [LocalizedRequired("website-dashboard", "JS49")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// The schedule fields carry no validation, so null or any text passes model binding.
        /// </summary>
        public string CJMonth { get; set; }

        public string CJDay { get; set; }

        public string CJHour { get; set; }
        
        public string CJMinute { get; set; }

        public string CJWeekDay { get; set; }

    }
}
