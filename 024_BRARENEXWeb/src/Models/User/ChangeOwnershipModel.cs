using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>
    /// This class used to represent user become owner  
    /// </summary>
    public class ChangeOwnershipModel : TemplateModel
    {
        /// <summary>
        /// Model validation rejects zero and negative ids, so an unset OwnerId fails.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        
    }
}
