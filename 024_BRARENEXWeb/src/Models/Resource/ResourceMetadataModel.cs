/*
 * Groups resource metadata into an Exchange section, a SharePoint section and a string of
 * supported billing cycles; each section carries its own Enabled flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DynamicExpresso;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Resource
{
    public class ResourceMetadataModel
    {
        public ExcangeResourceMetadataModel Exchange { get; set; }

        public SharepointResourceMetadataModel Sharepoint { get; set; }

        /// <summary>
        /// Kept as one string; no parsing or format check happens here.
        /// </summary>
        public String SupportedBillingCycles { get; set; }
    }

    public class ExcangeResourceMetadataModel
    {
        public bool Enabled { get; set; }

        /// <summary>
        /// MailboxSize and IncomingSize are bare ints with no unit or range attached.
        /// </summary>
        public int MailboxSize { get; set; }

        public int IncomingSize { get; set; }
    }

    public class SharepointResourceMetadataModel
    {
        public bool Enabled { get; set; }
    }
}
