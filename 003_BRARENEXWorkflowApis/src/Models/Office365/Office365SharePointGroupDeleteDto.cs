/*
 * Identifies a SharePoint group by name and site URL, alongside the inherited status fields; the
 * user, role and organization ids and the secret are marked IgnoreDataMember, so serializers
 * honoring it skip them.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointGroupDeleteDto : StatusDto
    {
        public string GroupName { get; set; }
        public string SiteUrl { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public int OrganizationId { get; set; }

        [IgnoreDataMember]
        public string CltOrSrvSecret { get; set; }
    }
}
