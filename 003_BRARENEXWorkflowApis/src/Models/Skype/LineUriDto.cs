using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class LineUriDto : StatusDto
    {
        public int LineURIId { get; set; }
        [Required]
        public string LineURI { get; set; }
        /// <summary>
        /// An omitted ServerRoleId binds as 0 and still passes Required, because an int always
        /// holds a value.
        /// </summary>
        [Required]
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        /// <summary>
        /// Holds 0 when no user has the line; read it alongside IsUsed.
        /// </summary>
        public int AssignedTo { get; set; }
        public bool IsUsed { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public string AssignedToUserName { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        
    }
}
