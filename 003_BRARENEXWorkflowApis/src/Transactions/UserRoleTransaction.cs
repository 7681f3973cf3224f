using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Diagnostics.CodeAnalysis;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class UserRoleTransaction : TransactionBase, IUserRoleTransaction
    {

        [ExcludeFromCodeCoverage]
        public UserRolesDto GetAllUserRoles(int ownerId, string flag = "")
        {
            return null;
        }
    }
}
