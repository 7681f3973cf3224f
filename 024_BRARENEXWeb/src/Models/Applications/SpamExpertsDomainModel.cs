/*
 * View model for one SpamExperts mail domain. Its ids, names and provider are set by callers, but
 * Status and WebMailAccess are worked out on each read from a web-access model stored in the
 * current request's items. That model must be placed there earlier in the same request. Because it
 * sits under one fixed key, every instance read during a request reports the same status and
 * access.
 */
namespace BRARENEX.Web.Models.Applications
{
    using System;
    using System.Web;
    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Common;
    using Shared;

    public class SpamExpertsDomainModel:TemplateModel
    {
        private Localizer.CaptionDelegate Caption { get; set; }
        public int SpamExpertsDomainId { get; set; }
        public int MailDomainId { get; set; } 
        public string MailDomainName { get; set; }
        public int ProviderId { get; set; } 
        public string ProviderName { get; set; } 
        public string DisplayProviders { get; private set; }
        public string Status
        {
            get { 
                var webAccess = HttpContext.Current.Items[GeneralConstants.SPAMEXPERTS_DOMAIN_WEBACCESS] as SpamExpertsWebAccessModel;
                // If the item is missing or has a different type, the as cast gives null, and the
                // getter falls back to "Not available".
                if (webAccess!=null)
                {
                    // A signed-in domain maps to the Active caption; any other case maps to
                    // Inactive.
                    if (webAccess.IsSignedIn)
                        return HCModelHelper.DIC_SPAMEXPERTS_STATUSES[SpamExpertsStatuses.Active];
                    return HCModelHelper.DIC_SPAMEXPERTS_STATUSES[SpamExpertsStatuses.Inactive];
                }
                return "Not available";
            }
        } 
        public string WebMailAccess
        {
            get
            {
                var webAccess = HttpContext.Current.Items[GeneralConstants.SPAMEXPERTS_DOMAIN_WEBACCESS] as SpamExpertsWebAccessModel;
                if (webAccess != null)
                {
                    return webAccess.WebAccess;
                }
                return "Not available";
            }
        } 
        public string OneClickAccessURL { get; set; }
        public int? AddedBy { get; set; } 
        public Nullable<int> DeletedBy { get; set; }
    } 
}
