/*
 * Describes one category with its name, description, internal flag and who added or deleted it and
 * when.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Ticket
{
    public class CategoryDto : StatusDto
    {
        #region Properties

        public int CategoryId { get; set; }

        /// <summary>
        /// Data-annotation validation rejects a null, empty or whitespace-only name.
        /// </summary>
        [Required]
        public string DisplayName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Defaults to true, so a category stays internal unless false is sent.
        /// </summary>
        public bool IsInternal { get; set; } = true;

        public DateTime DateAdded { get; set; }

        /// <summary>
        /// Both deletion fields stay at 0 and DateTime.MinValue when unset, because they are not
        /// nullable.
        /// </summary>
        public int DeletedBy { get; set; }

        public DateTime DateDeleted { get; set; }

        public int AddedBy { get; set; }

        #endregion
    }
}
