using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Service.LicenseService.Output
{
    /// <summary>
    /// The licence key kept for a server, and whether it is activated.
    /// </summary>
    public class LicenseKeyOutput
    {
        public string Key { get; set; }
        public bool IsLicenseActivated { get; set; }
    }

    /// <summary>
    /// Whether the licence service did what it was asked, and why not.
    /// </summary>
    public class LicenseServiceOutput
    {
        public bool IsSucceed { get; set; }
        public LicenseServiceError Error { get; set; } = new LicenseServiceError();

        public static LicenseServiceOutput From(StatusModel status)
        {
            return new LicenseServiceOutput
            {
                IsSucceed = status != null && status.IsSuccess,
                Error = new LicenseServiceError { FriendlyMessage = status?.ErrorDesc ?? status?.ErrorCode }
            };
        }
    }

    public class LicenseServiceError
    {
        /// <summary>
        /// The reason to show the user.
        /// </summary>
        public string FriendlyMessage { get; set; }
    }
}
