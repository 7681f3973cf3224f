using System.Collections.Generic;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class LineUriListDto : StatusDto
    {
        private IList<LineUriBriefDto> _lineUris;

        public IList<LineUriBriefDto> LineUris
        {
            // Lazily creates an empty list, so readers never see null even when nothing was set or
            // a null was assigned.
            get => _lineUris ?? (_lineUris = new List<LineUriBriefDto>());
            set => _lineUris = value;
        }

        public int TotalRecords { get; set; }

        /// <summary>
        /// The page listed, its size and the number of pages.
        /// </summary>
        public PagingDto PagingDetails { get; set; }
    }
}
