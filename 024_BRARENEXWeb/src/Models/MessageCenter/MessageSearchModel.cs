/*
 * Pagination arguments narrowed to one message id and owner id.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class MessageSearchModel : PaginationModel
    {
        public int MessageId { get; set; }

        public int OwnerId { get; set; }
    }
}
