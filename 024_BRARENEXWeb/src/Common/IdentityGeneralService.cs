using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Gives the rules of the sign-in and registration forms.
    /// </summary>
    public class IdentityGeneralService : BaseService
    {
        /// <summary>
        /// The password complexity rules the forms check passwords against.
        /// </summary>
        public PasswordComplexityModel GetPasswordRulesAndRegistrationControlData()
        {
            return new RemotePasswordComplexity().PasswordComplexity();
        }
    }
}
