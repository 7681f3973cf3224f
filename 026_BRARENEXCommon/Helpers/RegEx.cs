using System.Text.RegularExpressions;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Checks of typed values by regular expression.
    /// </summary>
    public static class RegEx
    {
        /// <summary>
        /// Two or more labels separated by dots; each label 1-63 letters (any script, so
        /// international names pass), digits or hyphens, not starting or ending with a hyphen;
        /// 253 characters at most.
        /// </summary>
        private static readonly Regex _domainName = new Regex(
            @"^(?=.{1,253}$)(?:[\p{L}\p{N}](?:[\p{L}\p{N}\-]{0,61}[\p{L}\p{N}])?\.)+[\p{L}\p{N}](?:[\p{L}\p{N}\-]{0,61}[\p{L}\p{N}])?$",
            RegexOptions.Compiled);

        /// <summary>
        /// True when the text is a domain name such as "example.com" or "bücher.example". Null or
        /// empty text gives false.
        /// </summary>
        public static bool IsValidDomainName(string domainName)
        {
            return !string.IsNullOrEmpty(domainName) && _domainName.IsMatch(domainName);
        }
    }
}
