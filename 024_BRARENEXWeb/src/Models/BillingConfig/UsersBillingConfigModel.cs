/*
 * Wraps a list of per-user billing settings so a view or request can carry them as one model.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class UsersBillingConfigModel : TemplateModel
    {
        public IList<UserBillingConfigModel> UserBillingConfig { get; set; }
    }
}
