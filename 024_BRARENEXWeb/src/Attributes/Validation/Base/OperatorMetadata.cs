using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation.Base
{
    /// <summary>
    /// How each <see cref="Operator"/> compares a value with another. Two strings are equal only
    /// as the same text; values of different types are compared as invariant text
    /// (case-insensitive), numbers as numbers and dates as dates.
    /// </summary>
    public class OperatorMetadata
    {
        private static readonly Dictionary<Operator, OperatorMetadata> _operatorMetadata = new Dictionary<Operator, OperatorMetadata>
        {
            { Operator.Contains, new OperatorMetadata { ClientName = "Contains", IsValid = (value, other) => value != null && other != null && ToText(value).IndexOf(ToText(other), StringComparison.OrdinalIgnoreCase) >= 0 } },
            { Operator.EqualTo, new OperatorMetadata { ClientName = "EqualTo", IsValid = AreEqual } },
            { Operator.NotEqualTo, new OperatorMetadata { ClientName = "NotEqualTo", IsValid = (value, other) => !AreEqual(value, other) } },
            { Operator.GreaterThan, new OperatorMetadata { ClientName = "GreaterThan", IsValid = (value, other) => Compare(value, other) > 0 } },
            { Operator.LessThan, new OperatorMetadata { ClientName = "LessThan", IsValid = (value, other) => Compare(value, other) < 0 } },
            { Operator.GreaterThanOrEqualTo, new OperatorMetadata { ClientName = "GreaterThanOrEqualTo", IsValid = (value, other) => AreEqual(value, other) || Compare(value, other) > 0 } },
            { Operator.LessThanOrEqualTo, new OperatorMetadata { ClientName = "LessThanOrEqualTo", IsValid = (value, other) => AreEqual(value, other) || Compare(value, other) < 0 } },
            { Operator.RegExMatch, new OperatorMetadata { ClientName = "RegExMatch", IsValid = (value, other) => value != null && Regex.Match(ToText(value), ToText(other)).Success } },
            { Operator.NotRegExMatch, new OperatorMetadata { ClientName = "NotRegExMatch", IsValid = (value, other) => value == null || !Regex.Match(ToText(value), ToText(other)).Success } }
        };

        /// <summary>
        /// Name of the operator in the rules sent to the browser.
        /// </summary>
        public string ClientName { get; private set; }

        /// <summary>
        /// True when the first value stands in the operator's relation to the second.
        /// </summary>
        public Func<object, object, bool> IsValid { get; private set; }

        public static OperatorMetadata Get(Operator @operator)
        {
            return _operatorMetadata[@operator];
        }

        private static bool AreEqual(object value, object other)
        {
            if (value == null || other == null)
            {
                return value == null && other == null;
            }

            if (value.Equals(other) || (value is string && other is string))
            {
                return value.Equals(other);
            }

            decimal left, right;
            if (TryNumber(value, out left) && TryNumber(other, out right))
            {
                return left == right;
            }

            return string.Equals(ToText(value), ToText(other), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Orders two values; a null sorts before any value.
        /// </summary>
        private static int Compare(object value, object other)
        {
            if (value == null || other == null)
            {
                return value == null ? (other == null ? 0 : -1) : 1;
            }

            decimal left, right;
            if (TryNumber(value, out left) && TryNumber(other, out right))
            {
                return left.CompareTo(right);
            }

            DateTime leftDate, rightDate;
            if (TryDate(value, out leftDate) && TryDate(other, out rightDate))
            {
                return leftDate.CompareTo(rightDate);
            }

            return string.Compare(ToText(value), ToText(other), StringComparison.OrdinalIgnoreCase);
        }

        private static bool TryNumber(object value, out decimal number)
        {
            if (value is bool || value is DateTime)
            {
                number = 0;
                return false;
            }

            return decimal.TryParse(ToText(value), NumberStyles.Number, CultureInfo.InvariantCulture, out number);
        }

        private static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return true;
            }

            return DateTime.TryParse(ToText(value), CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        private static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }
}
