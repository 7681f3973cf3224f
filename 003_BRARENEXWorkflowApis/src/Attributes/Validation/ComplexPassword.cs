/*
 * Checks a password against complexity minimums read from the back end's configuration list.
 * IsValid resolves the configurations transaction through the container helper, then compares the
 * length and the counts of uppercase, lowercase, digit and other characters with minimums that
 * Least looks up by key. A missing or non-numeric setting yields zero, so that rule always passes.
 * Spaces and punctuation alike count as special characters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// The panel's password complexity (its settings MinimumLength and the least numbers of
    /// UppercaseLetters, LowercaseLetters, Numbers and SpecialCharacters); an empty value is left to
    /// Required.
    /// </summary>
    public class ComplexPassword : IocValidationAttribute
    {
        public ComplexPassword()
        {
            ErrorMessage = "The password does not meet the password complexity.";
        }

        public override bool IsValid(object value)
        {
            var password = value as string;
            var configurations = Resolve<IHcConfigurationsTransaction>();
            // Without resolvable configurations the password also counts as valid, so nothing is
            // rejected when no settings are available.
            if (string.IsNullOrEmpty(password) || configurations == null)
            {
                return true;
            }

            var settings = configurations.GetConfigurations();
            // Example: with MinimumLength 8 and Numbers 2 and no other settings, "abcdefg1" has
            // length 8 but one digit, so 1 < 2 fails.
            return password.Length >= Least(settings, "MinimumLength")
                   && password.Count(char.IsUpper) >= Least(settings, "UppercaseLetters")
                   && password.Count(char.IsLower) >= Least(settings, "LowercaseLetters")
                   && password.Count(char.IsDigit) >= Least(settings, "Numbers")
                   && password.Count(c => !char.IsLetterOrDigit(c)) >= Least(settings, "SpecialCharacters");
        }

        private static int Least(IEnumerable<BRARENEX.Workflow.Apis.Models.Notification.DetailKeyValuePairDto> settings, string name)
        {
            var setting = settings.FirstOrDefault(s => s.Key == name);
            int least;
            return setting != null && int.TryParse(setting.Value, out least) ? least : 0;
        }
    }
}
