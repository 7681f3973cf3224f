/*
 * Describes one server's machine, address, platform and login details plus a key, head and value
 * triple, with status fields from StatusDto.
 */
using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerInfo
{
    public class ServerInfoDto : StatusDto
    {
        public string Key { get; set; }
        public string Head { get; set; }
        public string Value { get; set; }
        public string MachineName { get; set; }
        public bool PrimaryServer { get; set; }
        public string ServerIp { get; set; }
        public string Platform { get; set; }
        public string UserName { get; set; }
        [Attributes.Encrypt]
        public string UserPassword { get; set; }
        /// <summary>
        /// Nullable, so a server can be returned with no release date set.
        /// </summary>
        public DateTime? ReleaseDate { get; set; }
        public bool IsRepository { get; set; }
    }
}
