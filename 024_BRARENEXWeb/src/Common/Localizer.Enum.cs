using System;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace BRARENEX.Web.Common
{
    public static partial class Localizer
    {
        private static readonly Regex _upperCaseAfterWord = new Regex("(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])");

        /// <summary>
        /// The general caption of the property <paramref name="property"/> reads (e.g.
        /// <c>() =&gt; ToAddress</c> gives the caption "ToAddress"), whatever the property holds;
        /// the property's name when it has no caption.
        /// </summary>
        public static string GetCaption<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            var member = body as MemberExpression;
            var name = member != null ? member.Member.Name : body.ToString();
            return Caption.GetCaption(name);
        }

        /// <summary>
        /// The display text of an enum member given by its name: its general caption when there is
        /// one, otherwise the name with a space before each word ("NewUserCreated" gives
        /// "New User Created"); an empty string for a null or blank name.
        /// </summary>
        public static string GetEnumDescription(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }
            return Caption.ResourceManager.GetString(name, Caption.Culture) ?? name.ReplaceInsertSpaceBeforeUpperCase();
        }

        /// <summary>
        /// The text with a space put where a new capitalised word starts inside it
        /// ("SharePointFoundation" gives "Share Point Foundation"); null stays null.
        /// </summary>
        public static string ReplaceInsertSpaceBeforeUpperCase(this string text)
        {
            return text == null ? null : _upperCaseAfterWord.Replace(text, " ");
        }
    }
}
