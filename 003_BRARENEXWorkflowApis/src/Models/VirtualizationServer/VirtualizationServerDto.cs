/*
 * Holds connection details for a virtualization server: address, domain, credentials, version, API
 * URL, host and data center. VirtualizationServerBandwidthSettingsDto inherits these and adds the
 * paths and a flag for bandwidth logs.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System;
    using System.Runtime.Serialization;
    using BRARENEX.Workflow.Apis.Attributes;

    public class VirtualizationServerDto
    {
        /// <summary>
        /// Excluded from DataContract-based serialization, so the id stays out of that output.
        /// </summary>
        [IgnoreDataMember]
        public int ServerId { get; set; }

        public string ServerIp { get; set; }

        public string Type { get; set; }

        public string ServerAddress { get; set; }

        public string Domain { get; set; }

        public string AuthUser { get; set; }

        /// <summary>
        /// The only member in this file marked with the Encrypt attribute.
        /// </summary>
        [Encrypt]
        public string AuthPass { get; set; }

        public int Version { get; set; }

        public string APIUrl { get; set; }

        public string HostName { get; set; }

        public string DataCenter { get; set; }
    }

    public class VirtualizationServerBandwidthSettingsDto : VirtualizationServerDto
    {
        public string BandwidthParserPath { get; set; }

        public string BandwidthLogFolder { get; set; }

        public string BandwidthReportFolder { get; set; }

        /// <summary>
        /// Defaults to true unless a caller sets it false.
        /// </summary>
        public bool BandwidthLatestLogsOnly { get; set; } = true;
    }
}
