/*
 * Carries Amazon settings between pages as plain strings: AmazonModel holds the key pair, region
 * and requested action, while AmazonDetailsModel adds region, security group and subnet lookups to
 * a status result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Amazon
{
    public class AmazonModel
    {
        public string SecretAccessKey { get; set; }
        public string AccessKeyId { get; set; }
        public string RegionName { get; set; }
        public string RegionEndpoint { get; set; }
        public string Action { get; set; }
    }

    public class AmazonDetailsModel : StatusModel
    {
        /// <summary>
        /// No initializer is set, so each of these dictionaries is null until filled and callers
        /// must check before iterating.
        /// </summary>
        public Dictionary<string, string> Regions { get; set; }
        public Dictionary<string, string> SecurityGroups { get; set; }
        public Dictionary<string, string> Subnets { get; set; }
    }
}
