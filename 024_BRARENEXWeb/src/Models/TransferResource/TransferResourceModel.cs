/*
 * Carries a resource's type, name and id with owner, user and server-role details; attributes
 * require the type and id and bound the owner id.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.TransferResource
{
    public class TransferResourceModel : TemplateModel
    {
        [LocalizedRequired("ip-address", "JS6")]
        public string ResourceType { get; set; }
        public string ResourceName { get; set; }
        [LocalizedRequired("ip-address", "JS6")]
        public int ResourceId { get; set; }
        /// <summary>
        /// Rejects zero and negative values, so 1 is the smallest valid owner.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        public string UserName { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>
        /// Starts true, so it stays true unless set to false.
        /// </summary>
        public bool AddForMe { get; set; } = true;
    }
}
