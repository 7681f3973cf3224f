/*
 * Describes one attached file, holding its whole content in memory as bytes, with its name, type
 * and the status fields it inherits.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class AttachmentDto : StatusDto
    {
        #region Ctor

        public AttachmentDto()
        {
        }

        #endregion

        #region Properties

        public int AttachmentId { get; set; }

        public byte[] FileData { get; set; }

        public string FileName { get; set; }

        public string FileType { get; set; }

        /// <summary>
        /// Links the attachment to the response it belongs to.
        /// </summary>
        public int ResponseId { get; set; }

        #endregion
    }
}
