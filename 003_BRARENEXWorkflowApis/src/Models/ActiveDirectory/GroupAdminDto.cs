/*
 * Carries group administration data; serializers that honour IgnoreDataMember, such as Json.NET,
 * write only ManagedBy and SubOuName, while the other properties stay usable in server code.
 */
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class GroupAdminDto
    {
        [IgnoreDataMember]
        public string GroupName { get; set; }
        [IgnoreDataMember]
        public string GroupDn { get; set; }
        [IgnoreDataMember]
        public string GroupOUPath { get; set; }
        public string ManagedBy { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        public string SubOuName { get; set; }
    }
}
