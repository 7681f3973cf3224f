/*
 * Holds one message reply as a BusinessBaseObject, with sender, recipient, subject, body, send
 * time and parent values in plain field-backed properties. Only ReplyId carries the
 * DataAnnotations Key attribute, which marks it as the key for any code that reads that attribute.
 * Numbers default to 0, text to an empty string and SendEmail to true. MapData returns true
 * without reading its row, so values come only through the setters.
 */
#region Using Directives

using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

#endregion Using Directives

namespace BRARENEX.DAL.Entities
{
    public class MessageReply : BusinessBaseObject
    {
        #region Internal Members

        int messageId = 0;
        public int MessageId
        {
            get { return messageId; }
            set { messageId = value; }
        }
        int ownerId = 0;
        public int OwnerId
        {
            get { return ownerId; }
            set { ownerId = value; }
        }
        int replyId = 0;
        /// <summary>
        /// The reply's own id, the key of its row.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int ReplyId
        {
            get { return replyId; }
            set { replyId = value; }
        }
        int fromUserId = 0;
        public int FromUserId
        {
            get { return fromUserId; }
            set { fromUserId = value; }
        }
        string fromUserName = "";
        public string FromUserName
        {
            get { return fromUserName; }
            set { fromUserName = value; }
        }
        int toUserId = 0;
        public int ToUserId
        {
            get { return toUserId; }
            set { toUserId = value; }
        }
        string replySubject = "";
        public string ReplySubject
        {
            get { return replySubject; }
            set { replySubject = value; }
        }
        string replyDetails = "";
        public string ReplyDetails
        {
            get { return replyDetails; }
            set { replyDetails = value; }
        }
        /// <summary>
        /// Has no initializer, so until it is set this holds default(DateTime), the same value as
        /// DateTime.MinValue.
        /// </summary>
        DateTime replySentDate;
        public DateTime ReplySentDate
        {
            get { return replySentDate; }
            set { replySentDate = value; }
        }
        int parentId = 0;
        public int ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }
        /// <summary>
        /// The only field here that starts as true, so a new reply has SendEmail set unless a
        /// caller clears it.
        /// </summary>
        bool sendEmail = true;
        public bool SendEmail
        {
            get { return sendEmail; }
            set { sendEmail = value; }
        }

        #endregion Internal Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MessageReply() { }


        #endregion Constructors
        /// <summary>
        /// Gives true for any row and assigns nothing.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) { return true; }
    }
}
