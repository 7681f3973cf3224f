using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Loads an entity's related rows (its navigation properties) on first read, in the unit of
    /// work open in the current flow; with none open, there is nothing to load from and the
    /// navigation reads as empty.
    /// </summary>
    public static class RelatedRows
    {
        #region Methods

        public static T One<T>(Func<T, bool> match) where T : class, new()
        {
            var scope = UnitOfWorkScope.Current;
            return scope == null ? null : scope.Repository<T>().GetAll().FirstOrDefault(match);
        }

        public static List<T> Many<T>(Func<T, bool> match) where T : class, new()
        {
            var scope = UnitOfWorkScope.Current;
            return scope == null ? new List<T>() : scope.Repository<T>().GetAll().Where(match).ToList();
        }

        #endregion
    }
}
