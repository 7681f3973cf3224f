using System;

namespace BRARENEX.Web.Common.Extentions
{
    /// <summary>
    /// The display text of an enum value in a drop-down.
    /// </summary>
    public static class EnumExtentions
    {
        /// <summary>
        /// The value's caption, or its name in words (Localizer.GetEnumDescription).
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            return Localizer.GetEnumDescription(value.ToString());
        }
    }
}
