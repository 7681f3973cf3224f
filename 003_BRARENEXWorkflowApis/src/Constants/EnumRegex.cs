using System.Text.RegularExpressions;

namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Patterns the actions check their input against.
    /// </summary>
    public static class EnumRegex
    {
        /// <summary>
        /// A login name: a user name (letters, digits, ".", "_" and "-") or an e-mail address.
        /// </summary>
        public static readonly Regex UserNameRegex = new Regex(@"^([A-Za-z0-9._-]{1,20}|[^@\s]+@[^@\s]+\.[^@\s]+)$");
    }
}
