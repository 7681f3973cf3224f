/*
 * Wraps a platform list and derives its count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Platform
{
    public class PlatformsDto : StatusDto
    {
        private IList<PlatformDto> _Platforms;
        public IList<PlatformDto> Platforms
        {
            get => _Platforms;
            set => _Platforms = value;
        }
        /// <summary>
        /// Computed on each read, so it tracks later changes to the list; a null list gives 0
        /// instead of throwing.
        /// </summary>
        public int TotalRecords => _Platforms != null ? _Platforms.Count : 0;
    }
}
