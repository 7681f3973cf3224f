/*
 * Carries one user's load-balancer setting for a form: the user and setting identifiers, a name
 * marked as required, and a default name kept alongside it.
 */
using BRARENEX.Web.Models.Shared;

using System.Web;
using BRARENEX.Common.Constants;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.CustomerSettings
{
    public class LoadBalancerSettingModel : TemplateModel
    {
        public LoadBalancerSettingModel()
        {

        }
        public int UserId { get; set; }

        public int UserLBSId {get; set;}
		    
        [LocalizedRequired("customer-settings", "JS2")]
        public string UserLBSName  {get; set;}
		    
        public string DefaultLBSName  {get; set;}
    }
}
