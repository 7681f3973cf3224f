/*
 * Groups the attachments of a single ticket under that ticket's id, with the status fields
 * inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class AttachmentsDto : StatusDto
    {
        #region Ctor

        public AttachmentsDto()
        {
        }

        #endregion

        #region Properties

        public int TicketId { get; set; }

        /// <summary>
        /// Null after construction, since nothing fills it here.
        /// </summary>
        public IList<AttachmentDto> Attachments { get; set; }

        #endregion
    }
}
