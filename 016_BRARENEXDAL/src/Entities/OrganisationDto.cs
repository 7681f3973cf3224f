using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.Common.Provisioning.Dtos.Account;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Common.Provisioning.Dtos.Settings
{
    /// <summary>
    /// An organization as it is saved (a row of the organization table), with the API account it is
    /// made with.
    /// </summary>
    [Table("organization")]
    public class OrganisationDto : Organization
    {
        [NotMapped]
        public APIUserDto APIUser { get; set; }
    }
}
