/*
 * Holds one user role as a serializable data object: role and owner ids, system and display names,
 * a sub-admin flag and a Flag string. Each value sits behind a plain get/set property.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Entities
{
	[Serializable]
	public class UserRole : BusinessBaseObject
	{
		private int _RoleId;

		private int _OwnerId;

		private string _SystemName = string.Empty;

		private string _DisplayName = string.Empty;

		/// <summary>
		/// Defaults to false, so a new role is not a sub-admin role unless a caller sets it.
		/// </summary>
		private bool _IsSubAdminRole;

		private string _Flag = string.Empty;

		public int RoleId
		{
			get
			{
				return _RoleId;
			}
			set
			{
				_RoleId = value;
			}
		}

		public int OwnerId
		{
			get
			{
				return _OwnerId;
			}
			set
			{
				_OwnerId = value;
			}
		}

		public string SystemName
		{
			get
			{
				return _SystemName;
			}
			set
			{
				_SystemName = value;
			}
		}

		public string DisplayName
		{
			get
			{
				return _DisplayName;
			}
			set
			{
				_DisplayName = value;
			}
		}

		public bool IsSubAdminRole
		{
			get
			{
				return _IsSubAdminRole;
			}
			set
			{
				_IsSubAdminRole = value;
			}
		}

		public string Flag
		{
			get
			{
				return _Flag;
			}
			set
			{
				_Flag = value;
			}
		}

		/// <summary>
		/// Returns true for any row without reading it.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
