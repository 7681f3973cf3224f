using System;
using System.ComponentModel;
using System.Linq;
using BRARENEX.Common.Constants;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// What the server role pages read from a role script's answer and a role's settings.
    /// </summary>
    public static partial class CommonHelper
    {
        /// <summary>
        /// The message of a script failure: its Description, else its name with the underscores as spaces.
        /// </summary>
        public static string GetErrorDescription(Enum errorType)
        {
            var field = errorType.GetType().GetField(errorType.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : errorType.ToString().Replace('_', ' ').Trim();
        }

        /// <summary>
        /// The name a database provider is shown under.
        /// </summary>
        public static string GetProviderDescription(object providerName)
        {
            return Convert.ToString(providerName);
        }

        /// <summary>
        /// The port of a web binding "ip:port:host" (80 when it names none).
        /// </summary>
        public static int GetBindingPortNumber(string binding)
        {
            int port;
            var parts = (binding ?? string.Empty).Split(':');
            return parts.Length > 1 && int.TryParse(parts[1], out port) ? port : 80;
        }

        /// <summary>
        /// The NetBIOS name of the panel's own domain.
        /// </summary>
        public static string GetNetBios()
        {
            return Environment.UserDomainName;
        }

        /// <summary>
        /// True when a server operation answered with the success code.
        /// </summary>
        public static bool IsServerOperationSuccess(string result)
        {
            return result == CommonConstants.SuccessCode;
        }
    }
}
