using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype server's count of the users enabled on it and of its resources in use.
    /// </summary>
    public class SkypeServerUsers : BusinessBaseObject
    {
        [Key]
        public int ServerId { get; set; }

        public int TotalUsers { get; set; }

        public int UsedResources { get; set; }
    }
}
