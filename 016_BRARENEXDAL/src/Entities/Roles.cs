/*
 * Holds one role record as a plain property bag derived from BusinessBaseObject. It carries ids,
 * system and display names, platform and server type, a flag, several active and remote switches,
 * and a display index.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class Roles : BusinessBaseObject
    {
        public int RoleId { get; set; }
        public int UserId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Platform { get; set; }
        public string ServerType { get; set; }
        public string Flag { get; set; }
        public bool RemoteOnly { get; set; }
        public bool IsActiveClusterSettings { get; set; }
        public bool IsRemoteEnabledOnly { get; set; }
        public bool IsActive { get; set; }
        public int DisplayIndex { get; set; }
        public string ProviderSelection { get; set; }

        /// <summary>
        /// Reports success without reading any column of the row, so none of these properties is
        /// filled from it.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
