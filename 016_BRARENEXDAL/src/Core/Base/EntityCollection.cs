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
        /// A collection read from the unit of work on demand (ToList, Take, FirstOrDefault): the rows
        /// of T's table that pass every Filter. The view names where the rows are read from; the
        /// kernel reads T's table.
        /// </summary>
        public EntityCollection(BRARENEX.DAL.Core.UnitOfWorkScope scope, string view = null)
        {
            _scope = scope;
            View = view;
        }

        private readonly BRARENEX.DAL.Core.UnitOfWorkScope _scope;

        public string View { get; private set; }

        /// <summary>
        /// The columns the view is asked for (all of T's are read).
        /// </summary>
        public string Select { get; set; }

        /// <summary>
        /// The conditions a row must meet.
        /// </summary>
        public List<Func<T, bool>> Filter { get; set; } = new List<Func<T, bool>>();

        /// <summary>
        /// The rows read (for a collection of a unit of work), else the items held.
        /// </summary>
        public List<T> ToList()
        {
            if (_scope == null)
            {
                return new List<T>(this);
            }
            var rows = new List<T>();
            foreach (var row in _scope.Repository<T>().GetAll())
            {
                if (Filter.TrueForAll(f => f(row)))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        public IEnumerable<T> Take(int count)
        {
            var rows = ToList();
            return rows.GetRange(0, Math.Min(count, rows.Count));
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
