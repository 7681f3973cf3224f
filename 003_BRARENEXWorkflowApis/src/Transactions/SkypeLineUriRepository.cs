using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entity;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The line URIs' rows (skypelineuri), read and written in the open unit of work: found by id (none or
    /// one) or by a filter, a page of them in the order they were added.
    /// </summary>
    public class SkypeLineUriRepository
    {
        private static Repository<SkypeLineUri> Rows => DatabaseContext.Repository<SkypeLineUri>();

        public IEnumerable<SkypeLineUri> GetById(int lineUriId)
        {
            return FindBy(u => u.ApiLineUriId == lineUriId);
        }

        public IEnumerable<SkypeLineUri> FindBy(Expression<Func<SkypeLineUri, bool>> predicate)
        {
            return Rows.FindBy(predicate).ToList();
        }

        /// <summary>
        /// The page (from 1) of the rows the filter lets through, ordered by their key (of type TKey).
        /// </summary>
        public IEnumerable<SkypeLineUri> GetPaged<TKey>(int page, int pageSize, Expression<Func<SkypeLineUri, bool>> filter)
        {
            return FindBy(filter).OrderBy(u => u.ApiLineUriId).Skip((Math.Max(page, 1) - 1) * pageSize).Take(pageSize).ToList();
        }

        public SkypeLineUri Insert(SkypeLineUri lineUri)
        {
            return Rows.Insert(lineUri);
        }

        public void Delete(SkypeLineUri lineUri)
        {
            Rows.Delete(lineUri);
        }

        public void Commit()
        {
            Rows.Commit();
        }
    }
}
