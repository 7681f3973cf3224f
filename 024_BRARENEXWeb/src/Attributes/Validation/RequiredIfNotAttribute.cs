using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Makes a field required unless the dependent property holds dependentValue.
    /// </summary>
    public class RequiredIfNotAttribute : RequiredIfAttribute
    {
        public RequiredIfNotAttribute(string dependentProperty, object dependentValue, string resourceSetKey, string resourceKey)
            : base(dependentProperty, Operator.NotEqualTo, dependentValue, resourceSetKey, resourceKey)
        {
        }
    }
}
