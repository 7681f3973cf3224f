using System;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The panel's messages and enum captions, read from the resource file "messages" of
    /// BRARENEX.Common (Localizer).
    /// </summary>
    public static class ResourceManager
    {
        private const string Head = "messages";

        public static string GetResource(string key)
        {
            return Localizer.T(Head, key);
        }

        /// <summary>
        /// The caption of an enum value, under the key "EnumName_Value".
        /// </summary>
        public static string GetEnum(Enum value)
        {
            return Localizer.T(Head, value.GetType().Name + "_" + value);
        }
    }
}
