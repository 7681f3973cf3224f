using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data;

namespace BRARENEX.DAL.Core.Base
{
    /// <summary>
    /// A list of mapped entities. TotalRecords is kept apart from Count so one page of rows can
    /// still report the full result size.
    /// </summary>
    [Serializable]
    public class EntityCollection<T> : List<T> where T : BusinessBaseObject, new()
    {
        public EntityCollection()
        {
        }

        public EntityCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <summary>
        /// Set independently of the items; nothing here keeps it in step with Count.
        /// </summary>
        public int TotalRecords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The items as a list; setting it replaces the items (null leaves none).
        /// </summary>
        public IList<T> List
        {
            get { return this; }
            set
            {
                var items = value == null ? new List<T>() : new List<T>(value);
                Clear();
                AddRange(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MapObjects(DataSet ds)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MapObjects(DataTable dt)
        {
            return true;
        }
    }
}
