/*
 * Holds archive mailbox settings and mailbox usage figures as public auto-properties on a
 * BusinessBaseObject subclass. Callers set and read each property directly, and no member here
 * computes or checks a value.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class ArchiveMailbox : BusinessBaseObject
    {
        #region Variables Declaration
        int _archiveMailboxId;
        int _mailboxId;
        int _CResourceId;
        bool _archiveMailEnabled;
        int _warningLevel;
        int _addedBy;
        int _modifiedBy;
        int _archiveMailboxSize;
        string _flag;
        string _provider;
        #endregion
        #region Methods and Properties

        #region Entity Propertied

        public int ArchiveMailboxId { get; set; }
        public int MailboxId { get; set; }
        public int CResourceId { get; set; }
        /// <summary>
        /// Boolean is the same type as bool, so this flag has only true or false and no unset
        /// state.
        /// </summary>
        public Boolean ArchiveMailEnabled { get; set; }
        public int WarningLevel { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        /// <summary>
        /// Being an int, this size cannot exceed 2,147,483,647, while the byte sizes below use
        /// long.
        /// </summary>
        public int ArchiveMailboxSize { get; set; }
        public string Flag { get; set; }
        public string Provider { get; set; }
        #endregion

        #region Custom Methods
        /// <summary>
        /// this method will Map DataRow with current ArchiveMailbox instance
        /// </summary>
        /// <param name="row"></param>
        /// <returns>returns true or false</returns>
        public override bool MapData(System.Data.DataRow row)
        {


            return true;

        }
        #endregion

        #endregion

        public string AccountId { get; set; }
        public string Address { get; set; }
        public string Company { get; set; }
        public string Data { get; set; }
        public string Domain { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// ItemCount is a string, so it must be parsed before any arithmetic, and it may be null.
        /// </summary>
        public string ItemCount { get; set; }
        /// <summary>
        /// A long holds byte counts past the int limit: 3 GB is 3,221,225,472 bytes, which an int
        /// cannot store.
        /// </summary>
        public long MailboxSizeInBytes { get; set; }
        public string Office { get; set; }
        public long PhysicalDataVolume { get; set; }
        public string State { get; set; }
    }
}
