/*
 * Comparison operators numbered from zero in declaration order, so Contains is 0 and NotRegExMatch
 * is 8.
 */
namespace BRARENEX.Web.Attributes.Validation.Enums
{
    /// <summary>
    /// The available comparison operators.
    /// </summary>
    public enum Operator
    {
        Contains,
        EqualTo,
        NotEqualTo,
        GreaterThan,
        LessThan,
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        RegExMatch,
        NotRegExMatch
    }
}
