/*
 * Holds one type item as a serializable data object: an id, a system name, a display name, a
 * TypeId value and a display index. Each value sits behind a plain get/set property with no
 * checks.
 */
using BRARENEX.DAL.Core.Base;
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
	[Serializable]
	public class TypeItems : BusinessBaseObject
	{
		private int _TypeItemId;

		private string _SystemName = string.Empty;

		private string _DisplayName = string.Empty;

		private int _TypeId;

		private int _DisplayIndex;

		public int TypeItemId
		{
			get
			{
				return _TypeItemId;
			}
			set
			{
				_TypeItemId = value;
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

		public int TypeId
		{
			get
			{
				return _TypeId;
			}
			set
			{
				_TypeId = value;
			}
		}

		public int DisplayIndex
		{
			get
			{
				return _DisplayIndex;
			}
			set
			{
				_DisplayIndex = value;
			}
		}

		/// <summary>
		/// Reports true for any row without reading from it. A null row does not throw, and the
		/// properties keep whatever values they already had.
		/// </summary>
		public override bool MapData(DataRow row)
		{
			return true;
		}
	}
}
