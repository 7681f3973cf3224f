/*
 * Holds the filters for an organization search. It combines owner, role, server and name criteria
 * with the paging data inherited from PaginationModel.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryOrganizationSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public string RoleName { get; set; }
        public string OwnerName { get; set; }
        public string OrganizationName{ get; set; }
        public string DistinguishedName { get; set; }
        /// <summary>
        /// These ids are plain ints, so an unset one reads as zero, not null.
        /// </summary>
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Text the organizations' names are searched for.
        /// </summary>
        public string SearchName { get; set; }
    }
}
