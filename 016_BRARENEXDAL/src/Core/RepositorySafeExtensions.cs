using System;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repository calls that answer the entity with IsError and the reason set, in place of
    /// throwing, when the database refuses them or the row is not there; the caller then leaves
    /// the unit of work uncommitted.
    /// </summary>
    public static class RepositorySafeExtensions
    {
        /// <summary>
        /// Inserts the entity and answers it with its new key.
        /// </summary>
        public static T SafeInsert<T>(this Repository<T> repository, T entity) where T : BusinessBaseObject, new()
        {
            try
            {
                return repository.Insert(entity);
            }
            catch (DbException ex)
            {
                entity.IsError = true;
                entity.ErrorMessage = ex.Message;
                return entity;
            }
        }

        /// <summary>
        /// Writes the values the entity is given over the stored row its key names (a value left
        /// unset, null or the type's default, keeps the stored one; a flag is written as given, so
        /// one cleared is saved), and answers the row as stored.
        /// </summary>
        public static T SafeUpdate<T>(this Repository<T> repository, T entity) where T : BusinessBaseObject, new()
        {
            var map = EntityMap.For(typeof(T));
            var stored = repository.GetById(map.KeyValue(entity));
            if (stored == null)
            {
                entity.IsError = true;
                entity.ErrorMessage = "The record was not found.";
                return entity;
            }
            foreach (var column in map.Columns.Where(c => c != map.Key))
            {
                var value = column.GetValue(entity);
                if (value != null && (column.PropertyType == typeof(bool) || !(column.PropertyType.IsValueType && value.Equals(Activator.CreateInstance(column.PropertyType)))))
                {
                    column.SetValue(stored, value);
                }
            }
            try
            {
                repository.Update(stored);
                return stored;
            }
            catch (DbException ex)
            {
                stored.IsError = true;
                stored.ErrorMessage = ex.Message;
                return stored;
            }
        }

        /// <summary>
        /// Marks the row of the id deleted (IsDeleted, and DeletedBy where the entity has it).
        /// </summary>
        public static T SoftDelete<T>(this Repository<T> repository, int id, int deletedBy) where T : BusinessBaseObject, new()
        {
            var entity = repository.GetById(id);
            if (entity == null)
            {
                return new T { IsError = true, ErrorMessage = "The record was not found." };
            }
            var by = typeof(T).GetProperty("DeletedBy");
            if (by != null)
            {
                by.SetValue(entity, Convert.ChangeType(deletedBy, Nullable.GetUnderlyingType(by.PropertyType) ?? by.PropertyType));
            }
            repository.SoftDelete(entity);
            return entity;
        }
    }
}
