/*
 * Carries one ticket attachment: its name, type, raw file bytes, and the ticket and response ids
 * it belongs to. Callers set each of these directly.
 */
#region

using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// This class represent the attachment entity
    /// </summary>
    public class TicketAttachment : BusinessBaseObject
    {
        #region Properties & Fields

        public  int AttachmentId { get; set; }

        public  string FileName { get; set; }
        public  string FileType { get; set; }

        public  byte[] FileData { get; set; }
        public  int TicketId { get; set; }

        public  int ResponseId { get; set; }

        #endregion

        /// <summary>
        /// Reports success without reading the row, so FileData stays null until it is assigned.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }

}
