using System;
using System.Data;
using System.Linq;
using System.Reflection;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// Fills entities from rows by column name.
    /// </summary>
    public class Helper
    {
        private static readonly Helper _objRef = new Helper();

        /// <summary>
        /// The shared instance.
        /// </summary>
        public static Helper ObjRef => _objRef;

        /// <summary>
        /// A new T whose writable properties, declared on T and its bases below TBase, take the
        /// values of the same-named columns; DBNull and missing columns leave a property unset.
        /// </summary>
        public T Init<TBase, T>(IDataRecord record) where T : TBase, new()
        {
            var entity = new T();
            var columns = Enumerable.Range(0, record.FieldCount).ToDictionary(record.GetName, i => i, StringComparer.OrdinalIgnoreCase);
            for (var type = typeof(T); type != null && type != typeof(TBase); type = type.BaseType)
            {
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    int ordinal;
                    if (!property.CanWrite || property.GetSetMethod() == null || !columns.TryGetValue(property.Name, out ordinal)) continue;
                    var value = record.GetValue(ordinal);
                    if (value is DBNull) continue;
                    property.SetValue(entity, Db.ConvertValue(value, property.PropertyType));
                }
            }
            return entity;
        }
    }
}
