using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SkypeUserTransaction
    {
        #region Resources sync

        /// <summary>
        /// The Skype users a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        public IList<SkypeUserDto> SkypeUsers { get; set; }

        /// <summary>
        /// Loads every Skype user into SkypeUsers.
        /// </summary>
        public IList<SkypeUserDto> GetAllSkypeUsers()
        {
            return SkypeUsers = LoadSkypeUsers(0);
        }

        /// <summary>
        /// Loads the organization's Skype users into SkypeUsers.
        /// </summary>
        public IList<SkypeUserDto> GetAllSkypeUsersForOrg(int organizationId)
        {
            return SkypeUsers = LoadSkypeUsers(organizationId);
        }

        private static IList<SkypeUserDto> LoadSkypeUsers(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<SkypeUser>().GetAll().Where(u => organizationId == 0 || u.OrganizationId == organizationId)
                    .OrderBy(u => u.SkypeUserId).Select(u => CoreHelper.CreateMapper<SkypeUser, SkypeUserDto>(u)).ToList();
            }
        }

        #endregion
    }
}
