/*
 * Holds mailbox settings such as template, credentials, size, forward address and alias.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain{
	public class SystemMailBoxDto : StatusDto{
		public string UserTemplate { set; get; }
		public string UserName { set; get; }
		public string UserPassword { set; get; }
		public short UserDomainAdmin { set; get; }
		/// <summary>
		/// The size, domain-admin, forward-address and password values each have their own bool
		/// Updated flag. UserDomainAdmin is a short here, not a bool as in MailBoxDto.
		/// </summary>
		public bool MailboxSizeUpdated { set; get; }
		public int MailboxSize { set; get; }
		public string MailboxForwardAddress { set; get; }
		public bool DomainAdminUpdated { set; get; }
		public bool ForwardAddressUpdated { set; get; }
		public bool UserPasswordUpdated { set; get; }
		public string MailboxAlias { set; get; }
	}
}
