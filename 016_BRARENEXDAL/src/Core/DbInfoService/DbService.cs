using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Core.DbInfoService
{
    /// <summary>
    /// A service the panel provisions elements in, as its database row: an organization (DbId is its id).
    /// </summary>
    [Table("organization")]
    public class DbService
    {
        [Key]
        public int OrganizationId { get; set; }
        public string SystemName { get; set; }

        /// <summary>
        /// The service's id: its organization's.
        /// </summary>
        [NotMapped]
        public int DbId => OrganizationId;
    }

    /// <summary>
    /// A record of an element of a service (a distribution list, …) added or removed: its name, the service's
    /// object id, kind, who did it and when, and whether it was carried out (1).
    /// </summary>
    [Table("sqlelement")]
    public class SqlElement
    {
        [Key]
        public int SqlElementId { get; set; }
        public string Name { get; set; }
        public Guid ServiceId { get; set; }
        public int ElementType { get; set; }
        public string ElementName { get; set; }
        public int AddedBy { get; set; }
        public DateTime AddedOn { get; set; }
        public int IsProcessed { get; set; }
    }

    /// <summary>
    /// The kinds of element a SqlElement records.
    /// </summary>
    public enum ElementTypes
    {
        ExchangeDL = 1
    }
}
