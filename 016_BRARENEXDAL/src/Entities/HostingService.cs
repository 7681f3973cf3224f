/*
 * Holds one hosting service's fields as a BusinessBaseObject; its MapData override returns true
 * without reading any column of the row, so every property keeps its default, zero or null, until
 * other code sets it.
 */
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class HostingService : BusinessBaseObject
    {
        public int HostingServiceId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ServerRole { get; set; }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }
        public int RoleId { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }

    }
}
