/*
 * Extends Path with a password and its confirmation, which AllowHtml lets bind as raw text and
 * which UIHint renders with the Password template. ConfirmColdfusionPassword is tied to
 * ColdfusionPassword by name through EqualTo.
 */
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ColdFusionObject : Path
    {
        private string coldfusionPassword;
        private string confirmColdfusionPassword;

        [LocalizedRequired("web-server", "JS8")]
        [AllowHtml()]
        [UIHint("Password")]
        public string ColdfusionPassword
        {
            get { return this.coldfusionPassword; }
            set { this.coldfusionPassword = value; }
        }

        /// <summary>
        /// EqualTo names ColdfusionPassword as a string literal, so renaming that property means
        /// updating this argument too.
        /// </summary>
        [EqualTo("ColdfusionPassword", "web-server", "JS7")]
        [AllowHtml()]
        [UIHint("Password")]
        public string ConfirmColdfusionPassword
        {
            get { return this.confirmColdfusionPassword; }
            set { this.confirmColdfusionPassword = value; }
        }
    }
}
