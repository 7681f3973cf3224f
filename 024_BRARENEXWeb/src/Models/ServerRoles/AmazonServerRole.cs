/*
 * Form model for an Amazon server role: server and role ids, status strings, a provider dropdown
 * with its selected value, and the required access keys, which use the Password template, plus
 * optional network placement fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class AmazonServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public string SelectedAmazonProvider { get; set; }
        public SelectList AmazonProviders { get; set; }

        [UIHint("Password")]
        [LocalizedRequired("Amazon-Server", "JS1")]
        public string AccessKeyId { get; set; }

        [UIHint("Password")]
        [LocalizedRequired("Amazon-Server", "JS2")]
        public string SecretAccessKey { get; set; }
        /// <summary>
        /// Region, SecurityGroup and Subnet have no validation attributes, so binding accepts them
        /// empty.
        /// </summary>
        public string Region { get; set; }
        public string SecurityGroup { get; set; }
        public string Subnet { get; set; }
    }
}
