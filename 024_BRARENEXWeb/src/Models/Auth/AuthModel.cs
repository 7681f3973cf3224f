/*
 * Holds sign-in input: LoginName and Password carry LocalizedRequired with the add-user group and
 * keys JS1 and JS2, while Language and ApplicationName have no validation attribute.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Security;

namespace BRARENEX.Web.Models.Auth
{
    public class AuthModel
    {
        [LocalizedRequired("add-user", "JS1")]
        public string LoginName { get; set; }

        /// <summary>
        /// UIHint makes MVC render this field with the Password editor template instead of a plain
        /// text box.
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }
        public string Language { get; set; }
        public string ApplicationName { get; set; }
    }
}
