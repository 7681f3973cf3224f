using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// The records of one table as the Office 365 subscriptions reach them: read in the unit of work
    /// that is open (or a short one of their own). Related records named to be included are not
    /// loaded.
    /// </summary>
    public class DataGateway
    {
        /// <summary>
        /// The first record that matches, or null.
        /// </summary>
        public T Get<T>(Expression<Func<T, bool>> predicate) where T : class, new()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<T>().FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// The records whose columns hold the criteria's values (the columns the criteria sets,
        /// those that differ from a new record's), the pager's page of them when it gives a size.
        /// </summary>
        public List<T> GetRecords<T>(T criteria, PaginationDto pager, string[] includes) where T : class, new()
        {
            var blank = new T();
            var columns = EntityMap.For(typeof(T)).Columns
                .Where(c => criteria != null && !Equals(c.GetValue(criteria), c.GetValue(blank))).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                var records = scope.Repository<T>().GetAll()
                    .Where(r => columns.All(c => Equals(c.GetValue(r), c.GetValue(criteria))));
                if (pager != null && pager.PageSize > 0)
                {
                    records = records.Skip((Math.Max(pager.CurrentPage, 1) - 1) * pager.PageSize).Take(pager.PageSize);
                }
                return records.ToList();
            }
        }
    }
}
