/*
 * Holds one public-folder mailbox record as plain settable properties on a BusinessBaseObject
 * subclass. Values arrive only through the setters, because MapData reports success without
 * reading the row it is given.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class ExchangePfMailbox : BusinessBaseObject
    {
        /// <summary>
        /// Typed as object, so it accepts a value of any type and stays null until something is
        /// assigned.
        /// </summary>
        object _pfMailboxId;
        string _pfMailboxName = string.Empty;
        int _userId;
        int _serverRoleId;
        int _addedBy;
        int _deletedBy;


        public object PfMailboxId
        {
            get{ return _pfMailboxId; }
            set{ _pfMailboxId = value; }
        }
        public string PfMailboxName
        {
            get{ return _pfMailboxName; }
            set{ _pfMailboxName = value; }
        }
        public int UserId
        {
            get{ return _userId; }
            set{ _userId = value; }
        }
        public int ServerRoleId
        {
            get{ return _serverRoleId; }
            set{ _serverRoleId = value; }
        }
        public int AddedBy
        {
            get{ return _addedBy; }
            set{ _addedBy = value; }
        }
        public int DeletedBy
        {
            get{ return _deletedBy; }
            set{ _deletedBy = value; }
        }
        public string LockedToPlanName { get; set; }
        public string LockedToPlanUpgradedFrom { get; set; }
        public string LockedToPlanVersion { get; set; }
        public int SubscriptionId { get; set; }
        /// <summary>
        /// Starts at DateTime.MinValue, the default for DateTime, until a caller assigns it.
        /// </summary>
        public DateTime UpgradeLockAppliedDateTime { get; set; }



        /// <summary>
        /// Returns true for any row, including null, because the row is never read.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
