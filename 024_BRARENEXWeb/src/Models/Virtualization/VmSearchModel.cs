/*
 * Gathers the filters for a virtual machine search (owner, server, name, status and platform) on
 * top of the paging fields inherited from Shared.PaginationModel. Every property only reads or
 * writes its own field or auto-property, so the model itself checks, filters and matches nothing.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmSearchModel : Shared.PaginationModel
    {
        private int _ownerId;
        private int _serverId;
        private string _displayName;
        private bool _ownerFree;
        private string _ownerName;
        private string _status;
        private string _platForm;
        private bool _exactNameMatch;
        private string _serverName;
        private string m_ServerIp;
        /// <summary>
        /// Numeric and boolean filters default to 0 and false when they are not sent, so a reader
        /// cannot tell an unset id from an id of 0.
        /// </summary>
        public int OwnerId { get { return _ownerId; } set { _ownerId = value; } }
        public int ServerId { get { return _serverId; } set { _serverId = value; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        public bool OwnerFree { get { return _ownerFree; } set { _ownerFree = value; } }
        public string OwnerName { get { return _ownerName; } set { _ownerName = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public string PlatForm { get { return _platForm; } set { _platForm = value; } }
        public bool ExactNameMatch { get { return _exactNameMatch; } set { _exactNameMatch = value; } }
        public string ServerName { get { return _serverName; } set { _serverName = value; } }
        public string ServerIp { get { return m_ServerIp; } set { m_ServerIp = value; } }

        /// <summary>
        /// The list's filters and counts as its grid sends them: the owner's name, the rows' state, the grid's
        /// search text and totals, and the user whose own machines are asked for (0: all, for an administrator).
        /// </summary>
        public string VmAssociatedUserCompleteName { get; set; }
        /// <summary>
        /// This uses the web layer's EntityStatus enum and is kept apart from the string Status
        /// above, so the two can be set at once.
        /// </summary>
        public BRARENEX.Web.Common.Enums.EntityStatus EntityStatus { get; set; }
        public string SSearch { get; set; }
        /// <summary>
        /// TotalDisplayRecords and TotalRecords are independent counts, and nothing here keeps them
        /// in step with each other.
        /// </summary>
        public int TotalDisplayRecords { get; set; }
        public int TotalRecords { get; set; }
        public int RequestedUserId { get; set; }
        public string RequestedUserName { get; set; }
    }
}
