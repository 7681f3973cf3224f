/*
 * Extends TemplateModel with an application service list, held in a field, plus user and server
 * role ids; UserName must be filled, checked through LocalizedRequired with the two arguments
 * given.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeApplicationServicesListModel : TemplateModel
    {
        public IList<SkypeApplicationServiceModel> ApplicationServices;

        [LocalizedRequired("sharepoint-server", "JS12")]
        public string UserName { get; set; }

        public int UserId { get; set; }

        public int ServerRoleId { get; set; }
    }
}
