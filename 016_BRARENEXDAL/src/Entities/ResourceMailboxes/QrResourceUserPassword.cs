using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The passwords last given to a resource's user (its mailbox's and its virtual desktop's),
    /// kept for the users' export; the newest row counts. MarkForDelete 1 is a removed row.
    /// </summary>
    public class QrResourceUserPassword
    {
        [Key]
        public int QrResourceUserPasswordId { get; set; }
        public int ResourceId { get; set; }
        public string UsrPassword { get; set; }
        public string WvdUsrPassword { get; set; }
        public int MarkForDelete { get; set; }
        public DateTime? UpdatedTime { get; set; }
    }
}
