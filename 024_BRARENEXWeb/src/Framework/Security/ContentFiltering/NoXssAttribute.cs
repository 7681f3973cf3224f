using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace BRARENEX.Web.Framework.Security.ContentFiltering
{
    /// <summary>
    /// Rejects text that carries markup or script: tags, "javascript:" links or inline event handlers.
    /// Empty values pass.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class NoXssAttribute : ValidationAttribute
    {
        private static readonly Regex _markup = new Regex(@"<\s*[a-zA-Z!/?]|javascript\s*:|vbscript\s*:|\bon[a-zA-Z]+\s*=|&#", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public NoXssAttribute() : base("The {0} field contains markup or script, which is not allowed.")
        {
        }

        public override bool IsValid(object value)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) || !_markup.IsMatch(text);
        }
    }
}
