using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A SharePoint web application assigned to a user (by login) on a SharePoint server role; a revoked one
    /// is kept marked deleted.
    /// </summary>
    public class SharePointUserWebApplication
    {
        [Key]
        public int SharePointWebApplicationId { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public int ServerRoleId { get; set; }

        public string SharePointWebApplicationName { get; set; }

        public string ServerIp { get; set; }

        public string ServerName { get; set; }

        public bool IsDeleted { get; set; }

        public int AddedBy { get; set; }
    }
}
