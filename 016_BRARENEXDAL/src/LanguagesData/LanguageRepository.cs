/*
 * Language repository visible only inside its assembly, wiring an IDatabaseContext into
 * RepositoryBase and meeting IRepository<Language> with members that ignore their inputs.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace LanguagesData
{
    internal class LanguageRepository : RepositoryBase, IRepository<Language>
    {
        public LanguageRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// The Language argument is neither checked nor stored; a null reference passes through and
        /// 0 comes back.
        /// </summary>
        public int AddOrUpdate(Language Language)
        {
            return 0;
        }

        /// <summary>
        /// Returns without effect for any id or deletedBy value.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
        }

        public Language Get(int Id)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="languageCriteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<Language> List(Language languageCriteria)
        {
            return null;
        }
    }
}
