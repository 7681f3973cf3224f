/*
 * Carries a single user name, checked with the same add-user group and JS1 key as the sign-in
 * name.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using System.Web;

namespace BRARENEX.Web.Models.Auth
{
    public class ForgotPasswordModel
    {
        [LocalizedRequired("add-user", "JS1")]
        public string UserName { get; set; }
    }
}
