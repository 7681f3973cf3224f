using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace BRARENEX.Web.Framework.Security.ContentFiltering
{
    /// <summary>
    /// Rejects text shaped like an SQL injection: comments, stacked statements, UNION SELECT,
    /// a quote closing into OR/AND, or extended procedures. Empty values pass.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class NoSQLInjectionAttribute : ValidationAttribute
    {
        private static readonly Regex _injection = new Regex(
            @"--|/\*|\*/|;\s*(select|insert|update|delete|drop|alter|create|exec|execute|truncate)\b|\bunion\s+(all\s+)?select\b|'\s*(or|and)\s|\bxp_\w+|\bexec(ute)?\s*\(",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public NoSQLInjectionAttribute() : base("The {0} field contains text that is not allowed.")
        {
        }

        public override bool IsValid(object value)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) || !_injection.IsMatch(text);
        }
    }
}
