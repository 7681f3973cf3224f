/*
 * One authentication setting record: a numeric id, system and display names, an active flag and
 * two free-form strings.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    public class AuthSettingDto
    {
        public AuthSettingDto()
        {
        }

        public int AuthSettingId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Both payload fields are plain strings, and no format is enforced here.
        /// </summary>
        public string AuthSettings { get; set; }

        public string SettingValues { get; set; }
    }
}
