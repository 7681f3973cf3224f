using System;
using System.Runtime.CompilerServices;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Repositories;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Thin client for the repository endpoints; each call sends one request through the base class
    /// and parses the reply into the model named in its signature.
    /// </summary>
    public class RepositoriesServiceClient : ServiceClientBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepositoriesModel GetAllRepositories(RepositorySearchModel repoSearch)
        {
            // "&text=" is always sent, and when the search is null or blank it is sent unchanged,
            // so null yields an empty value. Example: offset 0, start 20, size 10, text " docs "
            // gives "?offset=0&jtStartIndex=20&jtPageSize=10&text=docs".
            var data = "?offset" + "=" + repoSearch.Offset +
                "&jtStartIndex" + "=" + repoSearch.jTStartIndex +
                "&jtPageSize" + "=" + repoSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(repoSearch.SearchString) ? repoSearch.SearchString.Trim() : repoSearch.SearchString);

            // The search text is appended without URL encoding, so "&", "#" or "=" in it would
            // split or cut the query.
            var response = MakeGETrequest("repositories" + data);
            var repositories = Parser.Parse<RepositoriesModel>(response);

            return repositories;
        }



        /// <summary>
        /// add a new repository
        /// </summary>
        /// <param name="input"></param>
        /// <returns>RepositoryModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepositoryModel AddRepository(RepositoryModel input)
        {
            // The body is the whole input model as JSON, and the reply is parsed as the created
            // repository; a refusal carries the back end's reason as ErrorDesc.
            return SendStatus<RepositoryModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(GetServiceBaseUrl(), "repositories"), input);
        }

        /// <summary>
        /// Deletes a repository by its id
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteRepository(int repositoryId)
        {
            // The id goes straight into the path; zero or negative ids are not rejected here. A
            // repository that is not found is answered with its reason.
            var status = SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(GetServiceBaseUrl(), "repositories/" + repositoryId));
            status.IsSuccess = status.IsSuccess && string.IsNullOrEmpty(status.ErrorDesc);
            return status;

        }

        /// <summary>
        /// get repository detail
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <returns>RepositoryModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepositoryModel GetRepositoryDetail(int repositoryId)
        {
            var response = MakeGETrequest("repositories/" + repositoryId);
            var repositoryData = Parser.Parse<RepositoryModel>(response);
            return repositoryData;
        }
    }
}
