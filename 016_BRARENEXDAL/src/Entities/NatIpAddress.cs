/*
 * Describes one NAT mapping between an external and an internal IP address on a server, along with
 * sort and paging settings and paired old and new address values. State lives in private fields or
 * auto-properties, and no setter checks or converts what it receives. MapData reads nothing from
 * the row and returns true, so every value comes from property assignments.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class NatIpAddress : BusinessBaseObject
    {
        int _natId;
        string _externalIpAddress = string.Empty;
        string _internalIpAddress = string.Empty;
        int _serverId;
        string _serverName = string.Empty;
        string _serverIp = string.Empty;
        string _ipType = string.Empty;
        /// <summary>
        /// Stored as an int rather than a bool, so any integer is accepted; this class gives no
        /// meaning to particular values.
        /// </summary>
        int _isIPv6;
        /// <summary>
        /// The sort and paging fields start as null or zero, unlike the address and server strings
        /// above, which start empty.
        /// </summary>
        private string _sortOrder;
        private string _sortBy;
        private int _currentPage;
        private int _pageSize;

        public int NatId
        {
            get{ return _natId; }
            set{ _natId = value; }
        }
        public string ExternalIpAddress
        {
            get{ return _externalIpAddress; }
            set{ _externalIpAddress = value; }
        }
        public string InternalIpAddress
        {
            get{ return _internalIpAddress; }
            set{ _internalIpAddress = value; }
        }
        public int ServerId
        {
            get{ return _serverId; }
            set{ _serverId = value; }
        }
        public string ServerName
        {
            get{ return _serverName; }
            set{ _serverName = value; }
        }
        public string ServerIp
        {
            get{ return _serverIp; }
            set{ _serverIp = value; }
        }
        public string IpType
        {
            get{ return _ipType; }
            set{ _ipType = value; }
        }
        public int IsIPv6
        {
            get{ return _isIPv6; }
            set{ _isIPv6 = value; }
        }

        public string SortOrder
        {
            get { return _sortOrder; }
            set { this._sortOrder = value; }
        }

        public string SortBy
        {
            get { return _sortBy; }
            set { this._sortBy = value; }
        }

        public int CurrentPage
        {
            get { return _currentPage; }
            set { this._currentPage = value; }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { this._pageSize = value; }
        }
        public int CreatedBy { get; set; }
        public string InUse { get; set; }
        /// <summary>
        /// Old and new values come in pairs for the local address, its secondary address and the
        /// NAT address; nothing in this class ties a pair to ExternalIpAddress or
        /// InternalIpAddress.
        /// </summary>
        public string IpLocalNew { get; set; }
        public string IpLocalNewSecondary { get; set; }
        public string IpLocalOld { get; set; }
        public string IpLocalOldSecondary { get; set; }
        public string NatIpNew { get; set; }
        public string NatIpOld { get; set; }
        public string Notes { get; set; }


        /// <summary>
        /// When the mapping was added; a deleted one is kept, marked IsDeleted.
        /// </summary>
        public DateTimeOffset? CreatedDate { get; set; }
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Returns true for any row without reading it, so IsDeleted stays false and CreatedDate
        /// stays null unless a caller sets them.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
