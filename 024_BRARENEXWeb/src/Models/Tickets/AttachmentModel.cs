/*
 * One attachment with its raw file bytes, file name and type, linked to a response by ResponseId,
 * plus inherited status fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Tickets
{
    public class AttachmentModel : StatusModel
    {
        public int AttachmentId { get; set; }
        public byte[] FileData { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public int ResponseId { get; set; }
    }
}
