/*
 * Holds one resource component as settable properties, tied to its resource and owner by integer
 * ids.
 */
using System.Data;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class ResourceComponent : BusinessBaseObject
    {
        #region Propeties
        public int ResourceComponentId { get; set; }
        public int ResourceId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Provider { get; set; }
        public string ResourceName { get; set; }
        public int OwnerId { get; set; }
        #endregion

        #region Existing Methods
        /// <summary>
        /// Returns true without reading the row, so no property is filled from it.
        /// </summary>
        override public bool MapData(DataRow row) { return true; }
        #endregion
    }
}
