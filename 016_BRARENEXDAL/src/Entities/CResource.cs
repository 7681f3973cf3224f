using Contracts;
using BRARENEX.DAL.Core.Base;
using System.Collections.Generic;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Carries both a composite resource's data and the sorting and paging options that
    /// IPagedRequest exposes, so one object serves as record and query.
    /// </summary>
    public class CResource : BusinessBaseObject, IPagedRequest
    {


        public CResource()
        {
        }

        public int CompositeResourceId { get; set; }

        public string ResourceComponent { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public int OwnerId { get; set; }

        public string CategoryName { get; set; }

        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string ResourceName { get; set; }

        public string CategoryDisplayName { get; set; }

        public string IaasRefId { get; set; }

        /// <summary>
        /// Both lists start null because the constructor sets nothing; check them before
        /// enumerating.
        /// </summary>
        public IList<CResourceResource> Resources { get; set; }

        public IList<CResourceResourceComponent> ResourceComponents { get; set; }

        /// <summary>
        /// Nullable, unlike OwnerId and ProviderId, which default to zero when unset.
        /// </summary>
        public int? AddedBy { get; set; }

        public int? ModifiedBy { get; set; }

        public bool HasComponents { get; set; }

        public bool IncludePurchased { get; set; }

        public int SoldInstances { get; set; }


        public string ServerRoleTypes { get; set; }
        public string SortOrder { get; set; }

        public string SortBy { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are plain ints with no bounds checked here; zero or negative
        /// values pass through unchanged.
        /// </summary>
        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public string Flag { get; set; }

        public bool ExactMatch { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
