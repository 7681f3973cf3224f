using DynamicExpresso;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.AutoSignup
{
    /// <summary>
    /// Input for installing signup on a website. Both the virtual directory name and the website
    /// name must be supplied.
    /// </summary>
    public class InstallSignupModel : TemplateModel
    {
        public int WebsiteId { get; set; }

        [LocalizedRequired("auto-signup", "JS2")]
        public string VirDirName { get; set; }


        [LocalizedRequired("auto-signup", "JS1")]
        public string WebsiteName { get; set; }

        /// <summary>
        /// The website's database, its web server (the one connecting to the portal) and that server's address
        /// (the sender's), as the back end's install route reads them; picked from the website, not typed.
        /// </summary>
        public int DatabaseId { get; set; }

        public int ConnectingServerId { get; set; }

        public string SenderPublicIp { get; set; }
    }
}
