using System.Collections.Generic;

namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// The operators of a template's condition (an expression over its arguments): all of them by
    /// name, and those each kind of argument may be tested with.
    /// </summary>
    public class ObjectOperatorsDictionaryModel
    {
        /// <summary>
        /// Each operator's name and its sign in a condition.
        /// </summary>
        public IDictionary<string, string> GetExpressionOperatorsEnumeration()
        {
            return new Dictionary<string, string>
            {
                { "Equal", "==" },
                { "NotEqual", "!=" },
                { "GreaterThan", ">" },
                { "GreaterThanOrEqual", ">=" },
                { "LessThan", "<" },
                { "LessThanOrEqual", "<=" },
                { "AndAlso", "&&" },
                { "OrElse", "||" },
                { "Not", "!" }
            };
        }

        /// <summary>
        /// The signs each kind of argument (<see cref="EmailAttributeObjectTypeModel"/>) may be
        /// tested with.
        /// </summary>
        public IDictionary<string, IList<string>> GetObjectOperatorsDictionary()
        {
            var operators = GetExpressionOperatorsEnumeration();
            return new Dictionary<string, IList<string>>
            {
                { "Text", new List<string> { operators["Equal"], operators["NotEqual"] } },
                { "Number", new List<string> { operators["Equal"], operators["NotEqual"], operators["GreaterThan"], operators["GreaterThanOrEqual"], operators["LessThan"], operators["LessThanOrEqual"] } },
                { "Date", new List<string> { operators["Equal"], operators["NotEqual"], operators["GreaterThan"], operators["GreaterThanOrEqual"], operators["LessThan"], operators["LessThanOrEqual"] } },
                { "YesNo", new List<string> { operators["Equal"], operators["NotEqual"], operators["Not"] } }
            };
        }
    }
}
