namespace BRARENEX.Workflow.Apis.Attributes.Validation
{
    /// <summary>
    /// Comparison kinds; the two regular-expression members compare against a pattern rather than
    /// an ordered value.
    /// </summary>
    public enum Operator
    {
        /// <summary>
        /// Each member's StringValue key sits on its own attribute, so renaming the member leaves
        /// the key unchanged.
        /// </summary>
        EqualTo,
        NotEqualTo,
        GreaterThan,
        LessThan,
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        RegExMatch,
        NotRegExMatch,
        Null,
        NotNull,
        Empty,
        NotEmpty
    }
}
