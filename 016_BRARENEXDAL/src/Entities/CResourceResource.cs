/*
 * Describes one resource inside a composite resource: its ids, name, quantity, components, filters
 * and file details. A ResourceKey view converts ResourceName to and from an enum key.
 */
using System.ComponentModel.DataAnnotations;
using System;
using BRARENEX.DAL.Core.Base;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entities
{
    public partial class CResourceResource : BusinessBaseObject
    {
        /// <summary>
        /// Matches the key property of CResource by name and type.
        /// </summary>
        public int CompositeResourceId { get; set; }

        /// <summary>
        /// The Guid of the object (a mailbox) the resource stands for, when it stands for one.
        /// </summary>
        [NotMapped]
        public string ObjectGUID { get; set; }

        public int ResourceId { get; set; }

        public string ResourceName { get; set; }

        public string DisplayName { get; set; }

        public int Quantity { get; set; }

        [Key]
        public int CResourceResourceId { get; set; }

        public string ProviderName { get; set; }

        public IList<CResourceResourceComponent> ResourceComponents { get; set; }
        public bool IsUpdate { get; set; }

        /// <summary>
        /// The resource's name as a resource key; null when the name is not one of the keys.
        /// </summary>
        [NotMapped]
        public BRARENEX.Common.Constants.ResourceKey? ResourceKey
        {
            // Enum.TryParse is case-sensitive here, so a name that differs from a member only in
            // letter case gives null, and so does a null ResourceName.
            get
            {
                BRARENEX.Common.Constants.ResourceKey key;
                return Enum.TryParse(ResourceName, out key) ? key : (BRARENEX.Common.Constants.ResourceKey?)null;
            }
            // Writes the key's name, so setting a key and reading it back returns the same key;
            // setting null clears ResourceName.
            set { ResourceName = value?.ToString(); }
        }
        public IList<KeyValuePair<string, string>> AndFilters { get; set; }
        /// <summary>
        /// Nullable user ids are null when the user is unknown; Quantity and Size are plain ints
        /// with no range check.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Extension { get; set; }
        public int ID { get; set; }
        public int IDM { get; set; }
        public string MimeType { get; set; }
        public string Name { get; set; }
        public IList<KeyValuePair<string, string>> OrFilters { get; set; }
        public string Path { get; set; }
        public int Size { get; set; }
        public string Type { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }


        /// <summary>
        /// Returns true without reading any column, so the properties keep the values they were
        /// given.
        /// </summary>
        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
