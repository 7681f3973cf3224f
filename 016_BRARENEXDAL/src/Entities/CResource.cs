/*
 * Describes a composite resource as an entity: its identity, owner, provider and category, its
 * child resources and components, paging and sorting inputs, file and thumbnail paths, and machine
 * details that are not stored as columns. The empty constructor sets nothing, so every list and
 * child object starts as null and both dates start at DateTime.MinValue. MapData never reads the
 * row, so values arrive only through the setters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using Contracts;
using BRARENEX.DAL.Core.Base;
using System.Collections.Generic;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class CResource : BusinessBaseObject, IPagedRequest
    {


        public CResource()
        {
        }

        /// <summary>
        /// Marked as the key through the DataAnnotations attribute; CResourceResource carries a
        /// property with the same name and type.
        /// </summary>
        [Key]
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

        public IList<CResourceResource> Resources { get; set; }

        public IList<CResourceResourceComponent> ResourceComponents { get; set; }

        /// <summary>
        /// Nullable, so an unknown user is null, while OwnerId and ProviderId fall back to 0 when
        /// they are not set.
        /// </summary>
        public int? AddedBy { get; set; }

        public int? ModifiedBy { get; set; }

        public bool HasComponents { get; set; }

        public bool IncludePurchased { get; set; }

        public int SoldInstances { get; set; }


        public string ServerRoleTypes { get; set; }
        /// <summary>
        /// Sorting and paging inputs are stored as plain values; nothing here checks PageSize or
        /// CurrentPage for zero or negative numbers.
        /// </summary>
        public string SortOrder { get; set; }

        public string SortBy { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public string Flag { get; set; }

        public bool ExactMatch { get; set; }
        public bool AllowGuestAccess { get; set; }
        /// <summary>
        /// Filters are kept as name/value pairs and stay null until assigned; how the And and Or
        /// lists combine is left to the code that reads them.
        /// </summary>
        public IList<KeyValuePair<string, string>> AndFilters { get; set; }
        public string Code { get; set; }
        public DateTime CreatedDate { get; set; }
        public int DefaultOrder { get; set; }
        public string FilePath { get; set; }
        public int FileResourceId { get; set; }
        public bool HideResourceTypeFromConsumerAccess { get; set; }
        public bool HideResourceTypeFromGuestAccess { get; set; }
        public int ID { get; set; }
        public bool IsActive { get; set; }
        public string Label { get; set; }
        public IList<KeyValuePair<string, string>> OrFilters { get; set; }
        public string PathRed { get; set; }
        /// <summary>
        /// A single CResourceResource, separate from the Resources list; nothing here keeps the two
        /// in step.
        /// </summary>
        public CResourceResource Resource { get; set; }
        public string ResourceExtension { get; set; }
        public int SecurityRole { get; set; }
        public int ThumbResourceId { get; set; }
        public int ThumbSmallResourceId { get; set; }
        public int ThumbTinyResourceId { get; set; }
        public string ThumbnailPath { get; set; }
        public string ThumbnailRed { get; set; }
        public string ThumbnailSmallPath { get; set; }
        public string ThumbnailSmallRed { get; set; }
        public string ThumbnailTinyPath { get; set; }
        public string ThumbnailTinyRed { get; set; }
        public DateTime UpdatedDate { get; set; }

        /// <summary>
        /// A machine made as this resource: its name, administrator password, resource type (and
        /// that type serialized), the user it is made under, whether it is archived, and the
        /// virtual machine it is; kept with the machine, not as columns of the resource.
        /// </summary>
        [NotMapped]
        public string DefaultName { get; set; }
        [NotMapped]
        public string DefaultPassword { get; set; }
        [NotMapped]
        public int CResourceTypeId { get; set; }
        [NotMapped]
        public string CResourceTypeSerialized { get; set; }
        [NotMapped]
        public int ApplicationUserId { get; set; }
        [NotMapped]
        public bool IsArchived { get; set; }
        /// <summary>
        /// Has no NotMapped attribute, unlike the six machine properties above it.
        /// </summary>
        public CResourceVirtualMachine VirtualMachine { get; set; }


        /// <summary>
        /// Reports success without touching the row, so the entity keeps whatever values were
        /// already set on it.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
