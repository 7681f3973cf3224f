using System;

namespace BRARENEX.Web.Common.Extentions
{
    /// <summary>
    /// The display text of an enum value in a drop-down.
    /// </summary>
    public static class EnumExtentions
    {
        /// <summary>
        /// The text of the value's [Description]; where it has none, its caption, or its name in words
        /// (Localizer.GetEnumDescription).
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return attribute?.Description ?? Localizer.GetEnumDescription(value.ToString());
        }
    }
}
