using System;
using System.Reflection;

namespace BRARENEX.DAL.Core.ADO
{
    /// <summary>
    /// Reads the <see cref="SourceColumnAttribute"/> of an entity's PopulateOptions member.
    /// </summary>
    public static class PopulateOptionExtensions
    {
        /// <summary>
        /// The member's attribute; a member without one names the column after itself.
        /// </summary>
        public static SourceColumnAttribute GetCustomAttribute(this Enum option)
        {
            var name = option.ToString();
            var field = option.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
            return (field != null ? field.GetCustomAttribute<SourceColumnAttribute>() : null) ?? new SourceColumnAttribute(name);
        }
    }
}
