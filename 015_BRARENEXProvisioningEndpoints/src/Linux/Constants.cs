namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// The command lines LinDnsServerEndpoint has the Linux agent run on a DNS server: the options of
    /// the DNS script under /var/scripts/ and the look-ups made with the server's own tools. Each
    /// argument is quoted, so an empty one (a record without priority) keeps its place.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The DNS script the agent runs; the files the endpoint sends go beside it.
        /// </summary>
        public const string DNS_SCRIPT_FILE_AND_PATH = "/var/scripts/dns.sh";

        /// <summary>
        /// {0} script, {1} zone: removes the zone from the server.
        /// </summary>
        public const string DNS_OPTION_ZONE_STRING = "{0} --deletezone '{1}'";

        /// <summary>
        /// {0} script, {1} server, {2} zone file sent beside the script: loads the zone.
        /// </summary>
        public const string DNS_OPTION_CREATE_ZONE_STRING = "{0} --createzone '{1}' '{2}'";

        /// <summary>
        /// {0} script, {1} server, {2} zone, {3} reverse zone, {4} zone file: loads a secondary zone.
        /// </summary>
        public const string DNS_OPTION_CREATE_SECONDARY_ZONE_STRING = "{0} --createsecondaryzone '{1}' '{2}' '{3}' '{4}'";

        /// <summary>
        /// {0} script, {1} master server, {2} zone: adds the zone as a slave of the master.
        /// </summary>
        public const string DNS_OPTION_SLAVE_ZONE_STRING = "{0} --createslavezone '{1}' '{2}'";

        /// <summary>
        /// {0} zone, {1} name, {2} TTL, {3} type, {4} priority, {5} text: adds a record.
        /// </summary>
        public const string DNS_OPTION_RECORD_CREATE_STRING = DNS_SCRIPT_FILE_AND_PATH + " --createrecord '{0}' '{1}' '{2}' '{3}' '{4}' '{5}'";

        /// <summary>
        /// {0} zone, {1} name, {2} TTL, {3} type, {4} priority, {5} text: removes a record.
        /// </summary>
        public const string DNS_OPTION_RECORD_REMOVE_STRING = DNS_SCRIPT_FILE_AND_PATH + " --removerecord '{0}' '{1}' '{2}' '{3}' '{4}' '{5}'";

        /// <summary>
        /// {0} zone: prints the zone's statement of named.conf.local (zone "x" { type master; ... };).
        /// </summary>
        public const string BIND_NAMED_CONF_ZONE_STRING = "grep -h 'zone \"{0}\"' /etc/bind/named.conf.local";

        /// <summary>
        /// {0} record's full name, {1} type: prints the data of each such record the server answers.
        /// </summary>
        public const string DNS_RECORD_LOOKUP_STRING = "dig @127.0.0.1 +short '{0}' '{1}'";
    }
}
