/*
 * View model for a Skype user's telephony page, holding the chosen telephony option and the line
 * server and line URIs.
 */
using System.Web;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
namespace BRARENEX.Web.Models.Skype
{
    public class SkypeUserTelephonySettingsModel: TemplateModel
    {
        public int SkypeUserId { get; set; }
        public string TelephonyOption { get; set; }
        public string LineServerUri { get; set; }
        public string LineUri { get; set; }
    }
}
