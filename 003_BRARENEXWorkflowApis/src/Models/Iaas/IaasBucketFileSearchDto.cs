/*
 * Search filters for bucket files by name, config id and file id, plus inherited pagination
 * settings.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketFileSearchDto : PaginationDto
    {
        public string FileName { get; set; }
        public int IaasBucketConfigId { get; set; }
        public int IaasBucketFileId { get; set; }
    }
}
