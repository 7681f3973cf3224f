/*
 * Holds a list of VirtualDirectoryDto items plus a separate TotalRecords count, under StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class VirtualDirectoriesDto: StatusDto
    {
        public VirtualDirectoriesDto()
        {

        }
        public IList<VirtualDirectoryDto> VirtualDirectories { get; set; }
        /// <summary>
        /// Set on its own; nothing here keeps it equal to VirtualDirectories.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
