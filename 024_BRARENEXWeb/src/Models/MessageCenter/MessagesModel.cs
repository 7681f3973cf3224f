/*
 * One page of messages from PaginationModel, with a separate TotalRecords count beside the list.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class MessagesModel : BRARENEX.Web.Models.Shared.PaginationModel
    {
        public IList<NewMessageModel> Messages { get; set; }

        public int TotalRecords { get; set; }
    }
}
