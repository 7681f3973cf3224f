/*
 * Holds a ticket category: its display text, an internal flag, and who added, changed or deleted
 * it and when. Callers set these properties themselves, because MapData maps nothing.
 */
#region

using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// This class holds the TicketCategory entity
    /// </summary>
    public class TicketCategories : BusinessBaseObject
    {
        #region Properties & Fields

        public  int CategoryId { get; set; }

        public  string DisplayName { get; set; }
        public  string Description { get; set; }
        public  bool IsInternal { get; set; }

        /// <summary>
        /// Any date left unassigned stays at DateTime.MinValue, and any user id left unassigned
        /// stays at 0.
        /// </summary>
        public  DateTime DateAdded { get; set; }

        public  int DeletedBy { get; set; }

        public  DateTime DateDeleted { get; set; }

        public  int AddedBy { get; set; }

        public  int ModifiedBy { get; set; }

        public  DateTime DateModified { get; set; }
        #endregion

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
