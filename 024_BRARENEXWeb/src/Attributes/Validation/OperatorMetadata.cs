using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// What each <see cref="Operator"/> means when a value is compared with another one.
    /// </summary>
    public class OperatorMetadata
    {
        private static readonly Dictionary<Operator, OperatorMetadata> _operatorMetadata;

        /// <summary>
        /// Tests (value, comparison value).
        /// </summary>
        public Func<object, object, bool> IsValid { get; private set; }

        static OperatorMetadata()
        {
            _operatorMetadata = new Dictionary<Operator, OperatorMetadata>
            {
                // The comparison value is a comma separated list holding the value.
                { Operator.Contains, new OperatorMetadata { IsValid = (value, other) => other != null && Convert.ToString(other, CultureInfo.InvariantCulture).Split(',').Any(x => x.Trim().Equals(AsString(value), StringComparison.OrdinalIgnoreCase)) } },
                { Operator.EqualTo, new OperatorMetadata { IsValid = AreEqual } },
                { Operator.NotEqualTo, new OperatorMetadata { IsValid = (value, other) => !AreEqual(value, other) } },
                { Operator.GreaterThan, new OperatorMetadata { IsValid = (value, other) => value != null && other != null && Compare(value, other) > 0 } },
                { Operator.LessThan, new OperatorMetadata { IsValid = (value, other) => value != null && other != null && Compare(value, other) < 0 } },
                { Operator.GreaterThanOrEqualTo, new OperatorMetadata { IsValid = (value, other) => value != null && other != null && Compare(value, other) >= 0 } },
                { Operator.LessThanOrEqualTo, new OperatorMetadata { IsValid = (value, other) => value != null && other != null && Compare(value, other) <= 0 } },
                { Operator.RegExMatch, new OperatorMetadata { IsValid = (value, other) => Regex.IsMatch(AsString(value), AsString(other)) } },
                { Operator.NotRegExMatch, new OperatorMetadata { IsValid = (value, other) => !Regex.IsMatch(AsString(value), AsString(other)) } }
            };
        }

        /// <summary>
        /// The metadata of an operator.
        /// </summary>
        public static OperatorMetadata Get(Operator @operator)
        {
            return _operatorMetadata[@operator];
        }

        /// <summary>
        /// Values are equal when both are null or their invariant texts match, ignoring case
        /// (so "1" matches 1 and "true" matches true).
        /// </summary>
        private static bool AreEqual(object value, object other)
        {
            if (value == null || other == null)
            {
                return value == null && other == null;
            }

            return AsString(value).Equals(AsString(other), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Numbers compare as numbers, dates as dates, anything else as text.
        /// </summary>
        private static int Compare(object value, object other)
        {
            if (decimal.TryParse(AsString(value), NumberStyles.Any, CultureInfo.InvariantCulture, out var number) &&
                decimal.TryParse(AsString(other), NumberStyles.Any, CultureInfo.InvariantCulture, out var otherNumber))
            {
                return number.CompareTo(otherNumber);
            }

            if (value is DateTime date && other is DateTime otherDate)
            {
                return date.CompareTo(otherDate);
            }

            return string.Compare(AsString(value), AsString(other), StringComparison.Ordinal);
        }

        private static string AsString(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }
}
