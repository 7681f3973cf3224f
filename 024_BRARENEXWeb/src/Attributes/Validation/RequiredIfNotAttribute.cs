using System;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// The property is required unless the dependent property equals the dependent value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RequiredIfNotAttribute : RequiredIfAttribute
    {
        public RequiredIfNotAttribute(string dependentProperty, object dependentValue, string resourceSetKey, string key)
            : base(dependentProperty, Operator.NotEqualTo, dependentValue, resourceSetKey, key)
        {
        }
    }
}
