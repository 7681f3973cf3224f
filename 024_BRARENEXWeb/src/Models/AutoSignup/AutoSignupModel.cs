/*
 * Describes one auto-signup entry for a website, with owner, website, database and database user
 * ids and names, the installed and available versions, and the API address. DatabaseId,
 * DatabaseUserId and WebsiteName carry LocalizedRequired under the auto-signup group.
 */
using DynamicExpresso;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.AutoSignup
{
    public class AutoSignupModel : TemplateModel
    {
        public int OwnerId { get; set; }
        public int AutoSignupId { get; set; }
        public int WebsiteId { get; set; }

        [LocalizedRequired("auto-signup", "JS3")]
        public int DatabaseId { get; set; }

        [LocalizedRequired("auto-signup", "JS4")]
        public int DatabaseUserId { get; set; }

        [LocalizedRequired("auto-signup", "JS1")]
        public string WebsiteName { get; set; }

        public string DatabaseName { get; set; }
        public string DatabaseUserName { get; set; }
        public string InstalledVersion { get; set; }
        public string AvaiableVersion { get; set; }
        public string ApiUrl { get; set; }
        /// <summary>
        /// Every new instance starts with this set to true until something sets it to false.
        /// </summary>
        public bool UpdateRequired { get; set; } = true;
        public string VirDirName { get; set; }
        public string OwnerName { get; set; }
        public string Guid { get; set; }

        /// <summary>
        /// Yields "0" when InstalledVersion or ApiUrl is null, empty or blank; for example,
        /// InstalledVersion "2.1" with ApiUrl null gives "0".
        /// </summary>
        public string InstalledVersionStr => !string.IsNullOrEmpty(InstalledVersion) && !string.IsNullOrWhiteSpace(InstalledVersion) && !string.IsNullOrEmpty(ApiUrl) && !string.IsNullOrWhiteSpace(ApiUrl) ? InstalledVersion : "0";
        /// <summary>
        /// Uses the same fallback but checks only AvaiableVersion, so a blank ApiUrl does not force
        /// it to "0".
        /// </summary>
        public string AvaiableVersionStr => !string.IsNullOrEmpty(AvaiableVersion) && !string.IsNullOrWhiteSpace(AvaiableVersion) ? AvaiableVersion : "0";
    }
}
