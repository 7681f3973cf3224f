using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A stored group of panel settings, its items as JSON (configValue): a section of a user's
    /// settings, or a panel-wide group found by its name (the host panel access list, the VM web
    /// console, an authentication type).
    /// </summary>
    public class configurations
    {
        [Key]
        public int configId { get; set; }

        public string configName { get; set; }

        public string section { get; set; }

        public string configValue { get; set; }

        public int userId { get; set; }

        public DateTime createdDate { get; set; }

        public int createdByUserId { get; set; }

        public bool isArchived { get; set; }

        public bool isDeleted { get; set; }

        public int lastUpdatedByUserId { get; set; }
    }
}
