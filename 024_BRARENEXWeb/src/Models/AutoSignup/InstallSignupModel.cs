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
    }
}
