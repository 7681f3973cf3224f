/*
 * Carries a list of database login names alongside the inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    public class ImportDatabaseUsersDto : StatusDto
    {
        public IList<string> DatabaseLogin { get; set; }
    }
}
