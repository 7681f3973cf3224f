using BRARENEX.DAL.Core.Base;
using System.Collections.Generic;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Links one resource to a composite resource through CompositeResourceId, with the Quantity
    /// included.
    /// </summary>
    public class CResourceResource : BusinessBaseObject
    {
        public int CompositeResourceId { get; set; }

        public int ResourceId { get; set; }

        public string ResourceName { get; set; }

        public string DisplayName { get; set; }

        public int Quantity { get; set; }

        public int CResourceResourceId { get; set; }

        public string ProviderName { get; set; }

        /// <summary>
        /// Left null unless assigned; no instance is created here.
        /// </summary>
        public IList<CResourceResourceComponent> ResourceComponents { get; set; }
        public bool IsUpdate { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
