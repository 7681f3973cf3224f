namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user settings   
    /// </summary>
    public class UserSettingsModel 
    {
        /// <summary>
        /// Every setting is an independent value with no default applied here, so a missing value
        /// stays null for text and 0 for numbers.
        /// </summary>
        public string UserTheme { get; set; }
        public string UserLanguage { get; set; }
        /// <summary>
        /// IsRtl is an int, not a bool, so any value other than 0 and 1 passes through unchanged.
        /// </summary>
        public int IsRtl { get; set; }
        public string DateFormate { get; set; }
        public int RecordsPerPage { get; set; }
        public int BillingScale { get; set; }
    }
}
