using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for the organization endpoints; single items live under "organization", lists under
    /// the collection path.
    /// </summary>
    public class ActiveDirectoryOrganizationServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryOrganizationsModel GetAllOrganizations(ActiveDirectoryOrganizationSearchModel orgSearch)
        {
            // Unlike repositories, search text is lower-cased as well as trimmed, and blank text
            // becomes null, which concatenates as an empty value, so "&text=" is still sent.
            // Example: "  Sales " gives "&text=sales".
            var data = " ?offset" + "=" + orgSearch.Offset +
                "&jtStartIndex" + "=" + orgSearch.jTStartIndex +
                "&jtPageSize" + "=" + orgSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.SearchName) ? orgSearch.SearchName.ToLower().Trim() : null);
            // Text is not URL encoded before being appended to the path.
            var response = MakeGETrequest("api/organizations" + data);
            var roles = Parser.Parse<ActiveDirectoryOrganizationsModel>(response);

            return roles;
        }



        /// <summary>
        /// add a new organization
        /// </summary>
        /// <param name="orgData"></param>
        /// <returns>ActiveDirectoryOrganizationModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryOrganizationModel AddOrganizations(ActiveDirectoryOrganizationModel orgData)
        {
            // The body is the organization model as JSON; the reply is read as the stored
            // organization.
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<ActiveDirectoryOrganizationModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(BaseUri, "organizations/active-directory"), orgData);
        }

        /// <summary>
        /// Deletes an organization by its id
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteOrganization(int organizationId)
        {
            // The id goes into the path as is; zero or negative ids are passed on unchecked.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(BaseUri, "organizations/" + organizationId + "/active-directory"));

        }

        /// <summary>
        /// get organization detail
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns>ActiveDirectoryOrganizationModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryOrganizationModel GetOrganizationsDetail(int organizationId)
        {
            var response = MakeGETrequest("api/organizations/organization/" + organizationId);
            var organizationData = Parser.Parse<ActiveDirectoryOrganizationModel>(response);
            return organizationData;
        }

        /// <summary>
        /// adds a sub organization under parent organization
        /// </summary>
        /// <param name="orgData"></param>
        /// <returns>ActiveDirectoryOrganizationModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryOrganizationModel AddSubOrganizations(ActiveDirectorySubOuModel orgData)
        {
            // Takes a sub-organization model but parses the reply as a full organization model.
            var response = MakePOSTrequest("api/organizations/organization/sub-organization", Parser.GetJsonString(orgData));
            return Parser.Parse<ActiveDirectoryOrganizationModel>(response);
        }


    }
}
