using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common.Helpers;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Adds only its constructor, so all comparison behaviour comes from IsAttribute.
    /// </summary>
    public class EqualToAttribute : IsAttribute
    {
        public EqualToAttribute(string dependentProperty, string outsidePartName, string jsRuleName)
            : base(Operator.EqualTo, dependentProperty, outsidePartName, jsRuleName)
        {
        }
    }
}
