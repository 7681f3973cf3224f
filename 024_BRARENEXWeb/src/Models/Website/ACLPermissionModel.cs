/*
 * Pairs a website id with a list of user name strings, on top of the shared TemplateModel base.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Website
{
    public class ACLPermissionModel : TemplateModel
    {
        public int WebsiteId { get; set; }
        public IList<string> Users { get; set; }
    }
}
