/*
 * Groups an installed flag, enabled flags for PHP, Perl and ColdFusion, single version strings and
 * lists of .NET and PHP versions.
 */
#region References

using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    public class ScriptingStatusModel : TemplateModel
    {
        public string ManagedRuntimeVersion { get; set; }

        public bool ScriptingInstalled { get; set; }

        public bool PhpEnabled { get; set; }

        public string PHPVersion { get; set; }

        public bool PerlEnabled { get; set; }

        public bool ColdFusionEnabled { get; set; }

        /// <summary>
        /// Left null until assigned, as is PhpVersions.
        /// </summary>
        public IList<string> DotNetVersions { get; set; }

        public IList<string> PhpVersions { get; set; }
    }
}
