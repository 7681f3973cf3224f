/*
 * Holds one reply on a ticket: its ids, title, details, responder, time added and escalation flag.
 * Callers set each of these directly.
 */
#region

using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// This class holds the ticket response entity
    /// </summary>
    public class TicketResponse : BusinessBaseObject
    {
        #region Properties & Fields

        public  int TicketResponseId { get; set; }

        public  int TicketId { get; set; }

        public  string ResponseTitle { get; set; }
        public  string Details { get; set; }

        public  int ResponderId { get; set; }

        public  string ResponderName { get; set; }

        public  DateTime DateAdded { get; set; }

        public  bool IsEscalated { get; set; }

        #endregion

        /// <summary>
        /// Returns true for any row, null included, and leaves every property untouched.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
