/*
 * Groups a list of attachment records under one ticket id, with inherited status fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Tickets
{
    public class AttachmentsModel : StatusModel
    {
        public int TicketId { get; set; }
        public IList<AttachmentModel> Attachments { get; set; }
    }
}
