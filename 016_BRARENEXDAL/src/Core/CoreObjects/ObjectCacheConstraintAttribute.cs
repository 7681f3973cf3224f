using System;

namespace BRARENEX.DAL.Core.CoreObjects
{
    /// <summary>
    /// Names the entities a cached entity depends on: a change to one of them makes the cached
    /// copies of the marked entity stale. LazyLoadN marks the matching dependency as loaded only on
    /// first use.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ObjectCacheConstraintAttribute : Attribute
    {
        public string DependentEntityName1 { get; set; }

        public string DependentEntityName2 { get; set; }

        public bool LazyLoad1 { get; set; }
    }
}
