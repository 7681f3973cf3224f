/*
 * Holds one notification tied to a user id, plus paging and sorting inputs and an unread total
 * used when notifications are listed. Most members are plain stored values. The exception is
 * Details, which turns the JSON text in _DetailJson into a list of DetailKeyValuePair objects on
 * first read and then keeps that list. DetailJson can only be read from outside, and assigning
 * Details never writes back to the JSON text.
 */
namespace BRARENEX.DAL.Entities
{
    using System;
    using System.Collections.Generic;
    using BRARENEX.DAL.Core.Base;
    using BRARENEX.Common.CustomAttributes;
    using Contracts;

    public class Notification : BusinessBaseObject, IPagedRequest
    {
        private int _NotificationId;
        private string _NotificationType;
        private int _UserId;
        private string _Title;
        private string _DetailJson;
        private string _ReferenceUrl;
        private bool _IsRead;
        private string _ReportXML;
        private string _SortOrder;
        private string _SortBy;
        private int _CurrentPage;
        private int _PageSize;
        private int _AddedBy;
        private int _ModifiedBy;
        private DateTime _DateAdded;
        private string _Flag;
        /// <summary>
        /// _Details doubles as the cache for the parsed JSON. Null means the list has not been
        /// parsed yet, or that it was cleared by assigning null.
        /// </summary>
        private IList<DetailKeyValuePair> _Details;
        /// <summary>
        /// TotalUnreadCount is stored as given; it is not computed from IsRead or from any list.
        /// </summary>
        private int _TotalUnreadCount;

        public int NotificationId
        {
            get { return _NotificationId; }
            set { _NotificationId = value; }
        }

        public string NotificationType
        {
            get { return _NotificationType; }
            set { _NotificationType = value; }
        }
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string DetailJson
        {
            get { return _DetailJson; }
        }
        public string ReferenceUrl
        {
            get { return _ReferenceUrl; }
            set { _ReferenceUrl = value; }
        }
        public bool IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }
        public string ReportXML
        {
            get { return _ReportXML; }
            set { _ReportXML = value; }
        }
        public string SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
        public string SortBy
        {
            get { return _SortBy; }
            set { _SortBy = value; }
        }
        public int CurrentPage
        {
            get { return _CurrentPage; }
            set { _CurrentPage = value; }
        }
        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }

        public int AddedBy
        {
            get { return _AddedBy; }
            set { _AddedBy = value; }

        }

        public int ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }

        }
        public DateTime DateAdded
        {
            get { return _DateAdded; }
            set { _DateAdded = value; }
        }
        
        public string Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }
        
        public IList<DetailKeyValuePair> Details
        {
            get 
            {
                // Parsing happens only when JSON text exists and no list is cached yet. A list
                // assigned through the setter takes precedence over the JSON. Assigning null makes
                // the next read parse the JSON again, and if parsing yields null, parsing is
                // repeated on every read. With no JSON text, the getter returns whatever was
                // assigned, which is null by default.
                if (_DetailJson != null && _Details == null)
                {
                    _Details = GetDetailEntity(_DetailJson);
                }
                return _Details;
            }
            set { _Details = value; }
        }
        public int TotalUnreadCount
        {
            get { return _TotalUnreadCount; }
            set { _TotalUnreadCount = value; }
        }

        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }

        /// <summary>
        /// Converts the JSON text via SerializeHelper.ConvertJsonToEntity. What happens on
        /// malformed text depends on that helper. No exception is caught here, so any exception it
        /// throws surfaces from the Details getter.
        /// </summary>
        private IList<DetailKeyValuePair> GetDetailEntity(string DetailJson)
        {
            IList<DetailKeyValuePair> details = SerializeHelper.ConvertJsonToEntity<IList<DetailKeyValuePair>>(DetailJson);
            return details;
        }
    }
}
