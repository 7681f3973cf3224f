using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Skype user pool endpoints

        /// <summary>
        /// The pool endpoints of the organizations' Skype users a resources sync loaded (SkypeServicesTransaction).
        /// </summary>
        public IList<SkypeUserEndpointsDto> OrganizationEndpoint { get; set; }

        /// <summary>
        /// The pool endpoints a resources sync loaded that no Skype user holds.
        /// </summary>
        public IList<SkypeUserEndpointsDto> AvailableEndpoints { get; set; }

        /// <summary>
        /// The pool endpoints the Skype users of every organization hold.
        /// </summary>
        public IList<SkypeUserEndpointsDto> GetAllOrganizationEndpoints()
        {
            return UserPoolEndpoints(u => u.OrganizationId != 0, true);
        }

        /// <summary>
        /// The pool endpoints the organization's Skype users hold.
        /// </summary>
        public IList<SkypeUserEndpointsDto> GetAllEndpointsForOrgId(int organizationId)
        {
            return UserPoolEndpoints(u => u.OrganizationId == organizationId, true);
        }

        /// <summary>
        /// The pool endpoints no Skype user holds.
        /// </summary>
        public IList<SkypeUserEndpointsDto> GetAvailableEndpoints()
        {
            return UserPoolEndpoints(u => true, false);
        }

        /// <summary>
        /// The pool endpoints held (or, held false, not held) by the Skype users that match.
        /// </summary>
        private static IList<SkypeUserEndpointsDto> UserPoolEndpoints(System.Func<SkypeUser, bool> users, bool held)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var endpointIds = new HashSet<int>(scope.Repository<SkypeUser>().GetAll().Where(users).Select(u => u.UserPoolProvisioningEndpointsId));
                return scope.Repository<UserPoolProvisioningEndpoints>().GetAll().Where(e => endpointIds.Contains(e.Id) == held)
                    .Select(e => CoreHelper.ConvertObject<UserPoolProvisioningEndpoints, SkypeUserEndpointsDto>(e)).ToList();
            }
        }

        #endregion
    }
}
