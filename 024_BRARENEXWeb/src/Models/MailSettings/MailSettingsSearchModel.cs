/*
 * Carries the user id, as a decimal, for looking up mail settings.
 */
using System.Web;
using System.Security.Cryptography;

namespace BRARENEX.Web.Models.MailSettings
{
    public class MailSettingsSearchModel
    {
        public decimal UserId { get; set; }
    }
}
