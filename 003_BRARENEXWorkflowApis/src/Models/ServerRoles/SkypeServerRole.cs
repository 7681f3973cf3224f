/*
 * Carries the settings of a Skype server role as string properties. Only DomainController and
 * RootOu are required, so a model that lacks the login, passwords or pool still passes validation.
 */
using DynamicExpresso;
using Newtonsoft.Json.Serialization;
using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class SkypeServerRole
    {
        // Skype Server
        public string SelectedSkypeServerType { get; set; }
        public string ServerIp { get; set; }
        public string Version { get; set; }

        // Server
        [Required]
        public string DomainController { get; set; }
        public string HostHeader { get; set; }
        [Required]
        public string RootOu { get; set; }
        public string SimpleUrlType { get; set; }
        public string SimpleUrlHostHeader { get; set; }
        public string SimpleUrlDefaultDomain { get; set; }
        public string HostName { get; set; }

        public string AdministratorLogin { get; set; }

        /// <summary>
        /// Both passwords carry the Encrypt marker from the project's Attributes namespace, which
        /// is written qualified here because that namespace is not imported in this file.
        /// </summary>
        [Attributes.Encrypt]
        public string AdministratorPassword { get; set; }

        public string ADAdmin { get; set; }

        [Attributes.Encrypt]
        public string ADAdminPassword { get; set; }

        public string ServerPool { get; set; }
        public string ApplicationService { get; set; }
    }
}
