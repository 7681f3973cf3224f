/*
 * Describes a PHP setup for Newtonsoft.Json serialization: version, handler, install and ini
 * paths, and FastCGI and suExec flags.
 */
using Newtonsoft.Json;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class Php
    {
        public string Version { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool FastCgiEnabled { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a null Handler is left out of the JSON rather than
        /// written as null. Version has no such setting, so it is written even when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Handler { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string InstallPath { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IniPath { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool SuExec { get; set; }
    }
}
