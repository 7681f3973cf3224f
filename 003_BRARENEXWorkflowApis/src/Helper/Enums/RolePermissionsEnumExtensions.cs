using System;
using System.Linq;
using System.Reflection;
using System.Web;

namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    public static class RolePermissionsEnumExtensions
    {
        /// <summary>
        /// Reads the StringValueAttribute on the enum member. A value that matches no single named
        /// member, such as an undefined number or combined flags, gives GetField null and throws. A
        /// member with no attribute makes Single throw.
        /// </summary>
        public static string ToFriendlyString(this UsersPermissions value)
        {
            return value.GetType() // get the Type
                .GetField(value.ToString()) // get field info
                .GetCustomAttributes(typeof(StringValueAttribute), false) // Get string value attributes 
                .Cast<StringValueAttribute>() // cast to string value atts
                .Single() // Single
                .Value; // Get value
        }
    }

    /// <summary>
    /// Carries the readable label that ToFriendlyString returns for an enum member.
    /// </summary>
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }
    }

    public class RolesEnum
    {
        /// <summary>
        /// Both fields stay null unless assigned elsewhere.
        /// </summary>
        public static string WindowsRoles;
        public static string LinuxRoles;
    }
}
