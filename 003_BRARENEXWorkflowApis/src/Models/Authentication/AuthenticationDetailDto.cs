/*
 * Carries an authenticated user's profile as plain data: identifiers, name, email address and
 * language and theme preferences, with no behaviour.
 */
namespace BRARENEX.Workflow.Apis.Models.Authentication
{
    public class AuthenticationDetailDto
    {
        public int UserId { get; set; }
     
        public int OwnerId { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string LanguageName { get; set; }

        public string ThemeName { get; set; }

        /// <summary>
        /// Kept as a string rather than a bool.
        /// </summary>
        public string BillingEnabled { get; set; }
    }
}
