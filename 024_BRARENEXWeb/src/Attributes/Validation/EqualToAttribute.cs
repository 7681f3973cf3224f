using BRARENEX.Web.Common.Helpers;

namespace BRARENEX.Web.Attributes.Validation
{
    /// <summary>
    /// Adds no members, so all comparison behaviour comes from IsAttribute.
    /// </summary>
    public class EqualToAttribute : IsAttribute
    {
    }
}
