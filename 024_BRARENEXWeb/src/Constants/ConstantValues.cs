using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The Office 365 packages a tenant is added with, and the names the statistics show for the resources.
    /// </summary>
    public static class ConstantValues
    {
        public const string Office365PackageBasic = "Basic";
        public const string Office365PackageEnterprise = "Enterprise";
        public const string Office365PackageIndirectCSP = "Indirect CSP";
        public const string Office365PackageDirectCSPO365 = "Direct CSP O365";

        /// <summary>
        /// A resource's display name by its name (lower case); a name not listed reads as itself.
        /// </summary>
        public static readonly ResourceNameDictionary ResourceNames = new ResourceNameDictionary
        {
            { "office365", "Office 365" },
            { "o365", "Office 365" },
            { "exchange", "Exchange" },
            { "sharepoint", "SharePoint" },
            { "skype", "Skype for Business" },
            { "disk", "Disk" },
            { "documents", "Documents" },
            { "virtual machines", "Virtual Machines" },
            { "biztalkinstances", "BizTalk Instances" }
        };

        public class ResourceNameDictionary : Dictionary<string, string>
        {
            public ResourceNameDictionary() : base(StringComparer.OrdinalIgnoreCase) { }

            public new string this[string key]
            {
                get { string name; return key != null && TryGetValue(key, out name) ? name : key; }
                set { base[key] = value; }
            }
        }
    }

    /// <summary>
    /// Keys the pages use.
    /// </summary>
    public static class Consts
    {
        public static class MessageView
        {
            /// <summary>
            /// The TempData entry of the message (a MessageModel) the next page shows.
            /// </summary>
            public const string Message = "Message";
        }
    }
}
