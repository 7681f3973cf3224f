/*
 * Carries a list of database names alongside the inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class ImportDatabasesDto : StatusDto
    {
        public IList<string> Databases { get; set; }
    }
}
