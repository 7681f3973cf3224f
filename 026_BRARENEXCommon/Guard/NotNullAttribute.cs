using System;

namespace BRARENEX.Common.Guard
{
    /// <summary>
    /// Marks a parameter, field or return value that must not be null; the value is checked with
    /// <see cref="ArgumentGuard.NotNull{T}"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
