/*
 * Carries one page of repository records plus a total count, alongside the inherited status
 * fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Repositories
{
    public class RepositoriesDto : StatusDto
    {
        public IList<RepositoryDto> Repositories { get; set; }
        public int TotalRecords { get; set; }
    }
}
