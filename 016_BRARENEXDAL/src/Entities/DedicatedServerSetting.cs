using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The settings of a dedicated server.
    /// </summary>
    public class DedicatedServerSetting : BusinessBaseObject
    {
        /// <summary>
        /// The row's key: one row for each server dedicated to a user.
        /// </summary>
        public int DedicatedServerSettingId { get; set; }

        public int ServerId { get; set; }
        public int ParentId { get; set; }
        public int UserId { get; set; }
        public string ServerName { get; set; }
        public string SearchDomain { get; set; }
        public string AdminPassword { get; set; }
        public string FTPUserName { get; set; }
        public string FTPPassword { get; set; }
        public int AvgConnections { get; set; }
        public int StudentCapacity { get; set; }
        public DateTime RunFrom { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
