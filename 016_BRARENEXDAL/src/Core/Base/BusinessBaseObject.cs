using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Runtime.CompilerServices;

using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Core.Base
{
    /// <summary>
    /// Base for entities filled from rows. The typed readers below unbox the column value directly,
    /// so the column's runtime type must match exactly.
    /// </summary>
    [Serializable]
    public abstract class BusinessBaseObject : IOperationResult
    {
        #region Outcome

        /// <summary>
        /// Set by the repository calls that answer the entity in place of throwing (SafeInsert,
        /// SafeUpdate, SoftDelete by id) when the call failed, with the reason.
        /// </summary>
        [NotMapped]
        public bool IsError { get; set; }

        [NotMapped]
        public string ErrorMessage { get; set; }

        #endregion

        #region Change tracking

        /// <summary>
        /// True once a property has been given a new value through the tracking setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HasChanges { get; protected set; }

        protected void MarkModified()
        {
            HasChanges = true;
        }

        protected void PropertyHasChanged(string propertyName)
        {
            HasChanges = true;
        }

        /// <summary>
        /// Stores the value in the field and marks the object changed, when the value differs from
        /// the field's.
        /// </summary>
        protected void ________________________SetValue<T>(T value, ref T field)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                HasChanges = true;
            }
        }

        #endregion

        /// <summary>
        /// Fills the writable properties named like the record's columns (case-insensitive);
        /// DBNull leaves a property as it is.
        /// </summary>
        protected void MapRecord(IDataRecord record)
        {
            var properties = GetType().GetProperties();
            for (int i = 0; i < record.FieldCount; i++)
            {
                var value = record.GetValue(i);
                if (value is DBNull) continue;
                var property = Array.Find(properties, p => p.CanWrite && p.GetSetMethod() != null
                                                           && string.Equals(p.Name, record.GetName(i), StringComparison.OrdinalIgnoreCase));
                if (property == null) continue;
                property.SetValue(this, BRARENEX.DAL.Core.Data.Db.ConvertValue(value, property.PropertyType));
            }
        }

        /// <summary>
        /// Checks the object against its validation attributes; throws ValidationException on the
        /// first one that fails.
        /// </summary>
        public virtual void Validate()
        {
            Validator.ValidateObject(this, new ValidationContext(this, null, null), true);
        }

        /// <summary>
        /// True when the row's table has the column, so optional columns can be read only when a
        /// query returns them.
        /// </summary>
        protected static bool HasColumn(DataRow row, string columnName)
        {
            return row.Table.Columns.Contains(columnName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MapData(DataSet ds)
        { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MapData(DataTable dt)
        { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool MapData(DataRow row)
        { return true; }

        /// <summary>
        /// Every reader throws InvalidCastException on DBNull, so nullable columns must be checked
        /// before the call. A missing column name throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static int GetInt(DataRow row, string columnName)
        {
            return (int)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Int16 GetShortInt(DataRow row, string columnName)
        {
            // Unboxing needs the exact type: a column holding an Int32 throws here even when the
            // value would fit in Int16.
            return (Int16)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Int64 GetBigInt(DataRow row, string columnName)
        {
            // Reads the same way as GetLong; both need an Int64 column, and an Int32 column
            // throws.
            return (Int64)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static DateTime GetDateTime(DataRow row, string columnName)
        {
            return (DateTime)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static decimal GetDecimal(DataRow row, string columnName)
        {
            return (decimal)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static bool GetBool(DataRow row, string columnName)
        {
            return (bool)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static string GetString(DataRow row, string columnName)
        {
            return (string)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static double GetDouble(DataRow row, string columnName)
        {
            return (double)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Single GetFloat(DataRow row, string columnName)
        {
            // Needs a Single column; a Double column throws rather than narrowing.
            return (float)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Guid GetGuid(DataRow row, string columnName)
        {
            return (Guid)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Int64 GetLong(DataRow row, string columnName)
        {
            return (Int64)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static byte[] GetByteArray(DataRow row, string columnName)
        {
            // Returns the array held by the row, not a copy, so changes to it show through the
            // row.
            return (byte[])row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static UInt32 GetUInt32(DataRow row, string columnName)
        {
            return (UInt32)row[columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static sbyte GetSByte(DataRow row, string columnName)
        {
            return (sbyte)row[columnName];
        }
    }
}
