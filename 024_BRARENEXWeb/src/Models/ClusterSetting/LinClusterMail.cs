/*
 * Holds cluster mail settings as plain properties: provider names, an owner id and two flags, with
 * no logic.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ClusterSetting
{
    public class LinClusterMail
    {
        /// <summary>
        /// This has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> MailProvidersList { get; set; }
        public int OwnerId { get; set; }
        public bool IsActive { get; set; }
        public bool ServerRoleConfigured { get; set; }
    }
}
