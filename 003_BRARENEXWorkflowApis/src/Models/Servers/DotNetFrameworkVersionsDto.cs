/*
 * Returns a list of .NET Framework version strings together with the inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class DotNetFrameworkVersionsDto : StatusDto
    {
        public IList<string> Versions { get; set; }
    }
}
