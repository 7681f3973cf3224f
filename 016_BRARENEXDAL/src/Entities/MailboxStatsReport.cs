/*
 * Carries mailbox totals for one server role, mail domain, organization and owner, such as counts
 * by protocol, archive and journal totals, and sizes. It derives from BusinessBaseObject. It
 * computes nothing, so every figure is whatever the caller sets, and all counts start at zero.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL;

namespace BRARENEX.DAL.Entities
{
	public class MailboxStatsReport : BusinessBaseObject
	{
		public int ServerRoleId
		{
			get;
			set;
		}

		public int MailDomainId
		{
			get;
			set;
		}

		public int OrganizationId
		{
			get;
			set;
		}

		public int OwnerId
		{
			get;
			set;
		}

		public int TotalMailboxCount
		{
			get;
			set;
		}

		public int TotalMailboxSize
		{
			get;
			set;
		}

		public int TotalEnabledMailboxes
		{
			get;
			set;
		}

		public int TotalDisabledMailboxes
		{
			get;
			set;
		}

		public int TotalOWAEnabledMailboxes
		{
			get;
			set;
		}

		public int TotalIMAPEnabledMailboxes
		{
			get;
			set;
		}

		public int TotalMAPIEnabledMailboxes
		{
			get;
			set;
		}

		public int TotalPOPEnabldMailbxoes
		{
			get;
			set;
		}

		public int TotalActiveSyncMailboxes
		{
			get;
			set;
		}

		public int TotalArchiveMailboxes
		{
			get;
			set;
		}

		public int TotalArchiveMailboxSize
		{
			get;
			set;
		}

		public int TotalBBEnabledMailboxes
		{
			get;
			set;
		}

		public int TotalJournalMailboxes
		{
			get;
			set;
		}

		public int TotalPFMailboxes
		{
			get;
			set;
		}

		public int TotalADSyncMailboxes
		{
			get;
			set;
		}

		public string Flag
		{
			get;
			set;
		}

		/// <summary>
		/// Returns true without reading any column, so mapping a row leaves every total unchanged.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
