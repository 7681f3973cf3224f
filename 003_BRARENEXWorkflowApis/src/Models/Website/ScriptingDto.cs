/*
 * Describes a website's scripting settings. Only the virtual directory name, the runtime versions
 * and the enabled flag are meant for serialized data. The IgnoreDataMember properties carry
 * handler, mapping, filter, Perl, pool and site details, and they stay out of any serializer that
 * honors that attribute.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ScriptingDto : StatusDto
    {
        /// <summary>
        /// Json.NET leaves this property out of the output entirely when it is null, rather than
        /// writing null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string VirtualDirectoryName { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public string PHPVersion { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string PhpHandler { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string WebserverConfigFile { get; set; }
        /// <summary>
        /// Defaults to true, so a new instance reads as enabled unless a caller clears it.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Everything from here down is skipped by serializers that honor IgnoreDataMember, so such
        /// a serializer neither fills these values from input nor writes them out.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int WebsiteId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string WebsiteName { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ApplicationPoolName { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingExtensionList { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingExtensionName { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingDllPath { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingFlag { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingModule { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MappingResourceType { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string FilterName { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string FilterPath { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string PerlPath { get; set; }
        /// <summary>
        /// Defaults to true like IsEnabled, but because it is ignored, serialized input cannot turn
        /// it off.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool FastCgi { get; set; } = true;
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
