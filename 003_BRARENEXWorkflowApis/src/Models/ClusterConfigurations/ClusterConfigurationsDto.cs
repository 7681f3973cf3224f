/*
 * Carries cluster configuration details together with the fields it inherits from StatusDto. Every
 * settings section is optional. Each one is marked with NullValueHandling.Ignore, so
 * Newtonsoft.Json leaves a null section out of the output, and a serialized object holds only the
 * sections that were set. A page of ClusterConfiguration entities and an overall record count can
 * travel in the same object, either alongside the settings sections or on their own.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// The properties added here are optional payload sections; any status information comes from
    /// StatusDto.
    /// </summary>
    public class ClusterConfigurationsDto : StatusDto
    {
        /// <summary>
        /// A null section is omitted from the JSON rather than written as null, so an unset
        /// WinClusterDns does not appear in the output at all.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WinClusterDns WinClusterDns { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WinClusterMail WinClusterMail { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WinClusterDatabase WinClusterDatabase { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WinClusterVirtualization WinClusterVirtualization { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WinClusterWeb WinClusterWeb { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public LinClusterDns LinClusterDns { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public LinClusterMail LinClusterMail { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public LinClusterDatabase LinClusterDatabase { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public LinClusterVirtualization LinClusterVirtualization { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public LinClusterWeb LinClusterWeb { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public RemoteClusterVirtualization RemoteClusterVirtualization { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterExchange ClusterExchange { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterSkype ClusterSkype { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterActiveDirectory ClusterActiveDirectory { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterSharePoint ClusterSharePoint { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterMsOnline ClusterMsOnline { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CloudClusterVirtualization CloudClusterVirtualization { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ClusterAmazon ClusterAmazon { get; set; }

        /// <summary>
        /// The configurations of the page listed, and how many there are on all pages.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ClusterConfiguration> ClusterConfigurations { get; set; }

        /// <summary>
        /// This property has no NullValueHandling setting and is an int, so it is always
        /// serialized. It defaults to 0 when it is not set, even when ClusterConfigurations is null
        /// and omitted.
        /// </summary>
        public int TotalRecordCount { get; set; }
    }
}
