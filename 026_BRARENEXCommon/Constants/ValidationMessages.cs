using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Texts of the validation and rights errors the controllers answer with.
    /// </summary>
    public static class ValidationMessages
    {
        /// <summary>
        /// {0} is the kind of right (Read, Write, Update, Delete) followed by a space.
        /// </summary>
        public const string InvalidRights = "You don't have {0} rights on this record.";

        public const string NotAllowed = "The change is not allowed.";
        public const string NotUpdated = "The record was not updated.";
        public const string NotFound = "The record was not found.";

        private static readonly Dictionary<string, string> _texts = new Dictionary<string, string>
        {
            { ErrorConstants.BadRequest, "The request is not valid." },
            { ErrorConstants.Required, "{0} is required." },
            { ErrorConstants.Invalid, "{0} is not valid." },
            { ErrorConstants.InvalidAccess, "You don't have access to this record." },
            { ErrorConstants.AccessedOtherUserData, "User {1} may not reach the data of user {0}." }
        };

        /// <summary>
        /// The text of an error code about the member the expression names (for example
        /// "soldPlanId is not valid."); a text that is not a known code is returned as it is.
        /// </summary>
        public static string GetErrorMessage(Expression<Func<object>> member, string code = ErrorConstants.Invalid)
        {
            string text;
            if (code == null || !_texts.TryGetValue(code, out text))
            {
                return code;
            }
            return code == ErrorConstants.AccessedOtherUserData ? text : string.Format(text, MemberName(member));
        }

        private static string MemberName(Expression<Func<object>> member)
        {
            if (member == null)
            {
                return "The value";
            }
            var body = member.Body is UnaryExpression unary ? unary.Operand : member.Body;
            return body is MemberExpression access ? access.Member.Name : body.ToString();
        }
    }
}
