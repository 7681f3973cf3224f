/*
 * Carries the criteria of a quota report search: the user, resource names as one string, provider,
 * component, server role, platform and a composite flag.
 */
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.Reports
{
    public class QuotaReportSearchModel
    {
        public int UserId { get; set; }
        public string ResourcesNames { get; set; }
        public string ProviderName { get; set; }
        public string ResourceComponent { get; set; }
        public string ServerRole { get; set; }
        public bool IsComposite { get; set; }
        public string PlatForm { get; set; }
    }
}
