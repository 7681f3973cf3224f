using System.ComponentModel;

namespace BRARENEX.Common.Constants.Enums
{
    /// <summary>
    /// Errors reported by the back end's helpers; the description is the text the caller receives.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// The registrar answered a command with an error section.
        /// </summary>
        [Description("The registrar's API returned an error for the command.")]
        ApiCommandURLException = 1
    }
}
