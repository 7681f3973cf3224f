/*
 * Plain data carriers for a mail-server admin panel: a request to change one client's access right
 * on a public folder, one forwarding entry and a paged list of them, and each server's Outlook
 * Anywhere settings plus a list of those. The only behaviour is in two alias properties that share
 * storage with other properties.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Carries both the old and the new access right, so whatever consumes the request can see the
    /// change. DoForAllUsers is only a flag here.
    /// </summary>
    public class UpdatePFClientPermissionModel : StatusModel
    {
        public int PublicFolderId { get; set; }
        public string PFName { get; set; }
        public string EmailID { get; set; }
        public string NewAccessRight { get; set; }
        public string OldAccessRight { get; set; }
        public string ClientEmailAddress { get; set; }
        public bool DoForAllUsers { get; set; }
    }
    /// <summary>
    /// One forwarding row for a public folder, giving the forwarding address and whether mail is
    /// also kept in the mailbox.
    /// </summary>
    public class ExchangePublicFolderForwardingModel : TemplateModel
    {
        public int PublicFolderId { get; set; }
        public string ForwardingUserOrgName { get; set; }
        public string UserIdentity { get; set; }
        public string ForwardType { get; set; }
        public string DisplayName { get; set; }
        public string MailboxForwardAddress { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public string OrganizationName { get; set; }
        public string RecipientName { get; set; }
        public bool EnableForwardAddress { get; set; }

    }
    /// <summary>
    /// TotalCount is a string, not a number. The folder-level forwarding fields sit beside the row
    /// list and are not derived from it.
    /// </summary>
    public class ExchangePublicFolderForwardingListModel : PaginationModel
    {
        public string TotalCount { get; set; }
        public List<ExchangePublicFolderForwardingModel> PfForwardingList { get; set; }
        public int PublicFolderId { get; set; }
        public string RecipientName { get; set; }
        public string MailboxForwardAddress { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public string OrganizationName { get; set; }
        public bool EnableForwardAddress { get; set; }
    }

    public class OutlookAnywhrModel : TemplateModel
    {
        /// <summary>
        /// Validation rejects an empty HostName, and its message is found by the page key and
        /// message key.
        /// </summary>
        [Attributes.Validation.LocalizedRequired("outlook-anywhere", "JS1")]
        public string HostName { get; set; }
        public int ServerRoleId { get; set; }
        public string CasServer { get; set; }
        public string AuthenticationMode { get; set; }
        public bool SslOffloading { get; set; }
        public string IpAddress { get; set; }
        public string RPCPath { get; set; }
        public string ServerStr { get; set; }

        /// <summary>
        /// The panel's view of the server's Outlook Anywhere: its host names, SSL and authentication
        /// methods inside and outside, and its server.
        /// </summary>
        public string ClientAuthenticationMethod { get; set; }
        public string ExternalClientAuthenticationMethod { get; set; }
        public bool ExternalClientsRequireSsl { get; set; }
        public string ExternalHostname { get; set; }
        public string InternalClientAuthenticationMethod { get; set; }
        public bool InternalClientsRequireSsl { get; set; }
        public string InternalHostname { get; set; }
        public bool IsEnabled { get; set; }
        public System.Collections.Generic.List<string> IISAuthenticationMethods { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// This is an alias with no field of its own, so setting ServerType to 2 also makes
        /// ServerRoleId 2.
        /// </summary>
        public int ServerType { get => ServerRoleId; set => ServerRoleId = value; }
        /// <summary>
        /// This is an alias for IpAddress, and both names read and write the same value.
        /// </summary>
        public string AssignedIpAddress { get => IpAddress; set => IpAddress = value; }
    }
    public class OutlookAnywhrListModel : TemplateModel
    {
        public IList<OutlookAnywhrModel> OutlookAnywhrList { get; set; }
        /// <summary>
        /// This is set on its own and is not computed from OutlookAnywhrList, so the two can
        /// disagree.
        /// </summary>
        public int ServerCount { get; set; }
    }
}
