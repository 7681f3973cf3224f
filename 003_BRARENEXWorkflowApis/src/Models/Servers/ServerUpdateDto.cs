/*
 * Input for updating one server's login, build number, primary flag, status text and optional
 * release date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class ServerUpdateDto
    {
        [Required]
        public int ServerId { get; set; }

        [Required]
        public string UserName { get; set; }
        [Required]
        [Attributes.Encrypt]
        public string UserPassword { get; set; }
        public string BuildNumber { get; set; }
        /// <summary>
        /// A bool can never be null, so Required never rejects it; an omitted value binds as false.
        /// </summary>
        [Required]
        public bool IsPrimary { get; set; }
        public string ServerStatus { get; set; }

        public DateTime? ReleaseDate { get; set; }
    }
}
