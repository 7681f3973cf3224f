/*
 * Holds a list of bucket file records with a record count, alongside the status fields inherited
 * from its base.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketFilesDto : StatusDto
    {
        #region Properties | Fields.

        public IList<IaasBucketFileDto> IaasBucketFiles { get; set; }
        public int TotalRecords { get; set; }

        #endregion Properties | Fields.
    }
}
