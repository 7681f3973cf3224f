/*
 * Holds one recipient's user id and name on TemplateModel, without logic.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MessageCenter
{
    public class MessageSentToUsersModel : TemplateModel
    {
        public int ToUserId { get; set; }

        public string ToUsername { get; set; }
    }
}
