/*
 * Response wrapper holding a list of AuthSettingDto records with the inherited status fields; the
 * list starts null.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class AuthSettingsDto : StatusDto
    {
        public AuthSettingsDto()
        {
        }
        public IList<AuthSettingDto> AuthSettings { get; set; }
    }
}
