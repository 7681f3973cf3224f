/*
 * Carries the .NET versions as one string, beside inherited template fields.
 */
#region References

using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    public class DotNetInstalledVersionsModel : TemplateModel
    {
        public string DotNetInstalledVersions { get; set; }
    }
}
