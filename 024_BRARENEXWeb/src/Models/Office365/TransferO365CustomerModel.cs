/*
 * Pairs a tenant id with an owner id, without the TemplateModel base.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class TransferO365CustomerModel
    {
        public int TenantId { get; set; }
        public int OwnerId { get; set; }
    }
}
