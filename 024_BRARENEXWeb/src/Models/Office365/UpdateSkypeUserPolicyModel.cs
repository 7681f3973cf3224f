using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.Office365
{  
    /// <summary>
    /// Request body for changing one user's online-meeting policy; UserId and OrganizationId are
    /// plain ints, so a missing value binds as zero rather than null.
    /// </summary>
    public class UpdateSkypeUserPolicyModel
    {
        #region Properties

        public int UserId { get; set; }
        public string UserName { get; set; }
        public string PolicyName { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Whether the user holds the Skype for Business Online licence the policies need.
        /// </summary>
        public bool HasLicence { get; set; }

        #endregion
    }
}
