using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common.Helpers;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// The value must differ from the value of the dependent property.
    /// </summary>
    public class NotEqualToAttribute : IsAttribute
    {
        public NotEqualToAttribute(string dependentProperty, string outsidePartName, string jsRuleName)
            : base(Operator.NotEqualTo, dependentProperty, outsidePartName, jsRuleName)
        {
        }
    }
}
