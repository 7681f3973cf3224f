/*
 * Groups a virtual directory name, PHP and .NET version strings and an enabled flag, on top of
 * inherited template fields.
 */
#region References

using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    public class ScriptingInputModel : TemplateModel
    {
        public string VirtualDirectoryName { get; set; }

        public string PHPVersion { get; set; }

        public string DotNetVersion { get; set; }

        public bool IsEnabled { get; set; }
    }
}
