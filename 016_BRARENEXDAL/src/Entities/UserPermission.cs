/*
 * Carries a permission record as a serializable data object: user, role and permission ids, a
 * permission name, and four allow flags for write, read, update and delete. Every value can be set
 * without validation.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
	[Serializable]
	public class UserPermission : BusinessBaseObject
	{
		private int _UserId;

		private int _UserRoleId;

		private int _UserPermissionId;

		private string _UserPermissionName = string.Empty;

		/// <summary>
		/// All four allow flags start as true. A newly built object therefore grants every
		/// operation until a caller clears a flag.
		/// </summary>
		private bool _IsWriteAllowed = true;

		private bool _IsReadAllowed = true;

		private bool _IsUpdateAllowed = true;

		private bool _IsDeleteAllowed = true;

		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				_UserId = value;
			}
		}

		public int UserRoleId
		{
			get
			{
				return _UserRoleId;
			}
			set
			{
				_UserRoleId = value;
			}
		}

		public int UserPermissionId
		{
			get
			{
				return _UserPermissionId;
			}
			set
			{
				_UserPermissionId = value;
			}
		}

		public string UserPermissionName
		{
			get
			{
				return _UserPermissionName;
			}
			set
			{
				_UserPermissionName = value;
			}
		}

		public bool IsWriteAllowed
		{
			get
			{
				return _IsWriteAllowed;
			}
			set
			{
				_IsWriteAllowed = value;
			}
		}

		public bool IsReadAllowed
		{
			get
			{
				return _IsReadAllowed;
			}
			set
			{
				_IsReadAllowed = value;
			}
		}

		public bool IsUpdateAllowed
		{
			get
			{
				return _IsUpdateAllowed;
			}
			set
			{
				_IsUpdateAllowed = value;
			}
		}

		public bool IsDeleteAllowed
		{
			get
			{
				return _IsDeleteAllowed;
			}
			set
			{
				_IsDeleteAllowed = value;
			}
		}

		/// <summary>
		/// Returns true for any row without reading it. The fields keep the defaults above or
		/// whatever the setters stored.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
