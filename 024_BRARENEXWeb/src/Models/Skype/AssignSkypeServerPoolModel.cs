using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Assign skype server pool model
    /// </summary>
    public class AssignSkypeServerPoolModel
    {
        private string _poolName;
        private int _serverRoleId;
        private bool _isAssigned;

        /// <summary>
        /// Pool name
        /// </summary>
        [Required]
        public string PoolName
        {
            get { return _poolName; }
            set { _poolName = value; }
        }

        /// <summary>
        /// Server role id for which pool is to be assigned
        /// </summary>
        [Required]
        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }

        /// <summary>
        /// Pool assigned to user
        /// </summary>
        public bool IsAssigned
        {
            get { return _isAssigned; }
            // Defaults to false; nothing here ties it to PoolName or ServerRoleId.
            set { _isAssigned = value; }
        }
    }
}
