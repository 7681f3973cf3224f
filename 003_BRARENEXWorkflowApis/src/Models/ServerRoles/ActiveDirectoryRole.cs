/*
 * Holds the settings of an Active Directory server role as plain string properties, with no
 * behaviour of its own.
 */
using DynamicExpresso;
using Newtonsoft.Json.Serialization;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class ActiveDirectoryRole
    {
        public string SelectedActiveDirectoryServerType { get; set; }
        public string ServerIp { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Required fails validation for null, empty or whitespace-only values, and only
        /// DomainController and RootOu carry it in this class.
        /// </summary>
        [Required]
        public string DomainController { get; set; }
        [Required]
        public string RootOu { get; set; }
        public string ADAdmin { get; set; }
        [Attributes.Encrypt]
        public string ADAdminPassword { get; set; }
    }
}
