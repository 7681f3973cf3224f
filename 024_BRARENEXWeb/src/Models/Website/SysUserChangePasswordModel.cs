/*
 * Bundles a website id, password and system user name, all three marked Required, with an optional
 * VirtualDirectoryName, on top of StatusModel.
 */
namespace BRARENEX.Web.Models.Website


{

    using BRARENEX.Web.Models.Shared;

    using System.ComponentModel.DataAnnotations;



    public class SysUserChangePasswordModel : StatusModel

    {

        [Required]

        public int WebsiteId { get; set; }



        [Required]

        public string Password { get; set; }



        [Required]

        public string SysUser { get; set; }



        public string VirtualDirectoryName { get; set; }

    }
}
