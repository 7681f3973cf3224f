/*
 * Holds one mailbox database record as a BusinessBaseObject subclass: numeric ids for the
 * database, user, server role and adding user, server details, flags for mailbox or archive use,
 * and a delete marker. Each property reads and writes only its own backing field, so there is no
 * shared state and no required call order. Some string setters pass values through
 * ValidateEmptyString from BRARENEX.Common and others store them as given.
 */
using System.Data;
using BRARENEX.Common;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class ExgMailboxDatabase : BusinessBaseObject
    {
        private int _mailBoxDatabaseId;
        private int _userId;
        private int _serverRoleId;
        private string _mailBoxDatabaseName;
        private string _serverIp;
        private string _serverName;
        private string _flag;
        private int _addedBy;
        private bool _isForMailBox;
        private bool _isForArchivalMailBox;
        private string _userName;
        private bool _deleteFlag;

        /// <summary>
        /// Unset int properties stay at 0, so a zero id cannot be told apart from one never
        /// assigned.
        /// </summary>
        public int MailBoxDatabaseId
        {
            get { return _mailBoxDatabaseId; }
            set { _mailBoxDatabaseId = value; }

        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }

        }

        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }

        }

        /// <summary>
        /// Stored exactly as assigned, unlike ServerIp and ServerName, so a null or empty name
        /// reaches the field unchanged.
        /// </summary>
        public string MailBoxDatabaseName
        {
            get { return _mailBoxDatabaseName; }
            set { _mailBoxDatabaseName = value; }

        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }

        }

        /// <summary>
        /// The getter returns the result of ValidateEmptyString on the assigned value, not the raw
        /// value itself.
        /// </summary>
        public string ServerIp
        {
            get { return _serverIp; }
            set { _serverIp = value.ValidateEmptyString(); }

        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value.ValidateEmptyString(); }

        }
        /// <summary>
        /// IsForMailBoxDB and IsForArchiveMailboxDB are independent fields, and nothing here stops
        /// both being true or both false.
        /// </summary>
        public bool IsForMailBoxDB
        {
            get { return _isForMailBox; }
            set { _isForMailBox = value; }

        }
        public bool IsForArchiveMailboxDB
        {
            get { return _isForArchivalMailBox; }
            set { _isForArchivalMailBox = value; }

        }

        public int AddedBy
        {
            get { return _addedBy; }
            set { _addedBy = value; }

        }
        public bool DeleteFlag
        {
            get { return _deleteFlag; }
            set { _deleteFlag = value; }

        }

        public string Flag
        {
            get { return _flag; }
            set { _flag = value.ValidateEmptyString(); }

        }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
