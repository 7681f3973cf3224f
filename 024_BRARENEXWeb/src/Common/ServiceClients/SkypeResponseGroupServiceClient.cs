using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Thin client for response-group calls; every method sends one request through the base class
    /// and hands the typed result back unchanged.
    /// </summary>
    public class SkypeResponseGroupServiceClient : ServiceClientBase
    {
        #region Skype Response Group

        /// <summary>
        /// NoInlining keeps each call as its own stack frame, so stack traces and any caller lookup
        /// name this method; keep the attribute on new methods too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupListModel GetAllResponseGroup(SkypeGroupSearchModel orgSearch)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.GetAll, orgSearch);

            return GetResultModel<SkypeGroupListModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupModel AddResponseGroup(SkypeGroupModel orgData)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.Add, orgData);
            return GetResultModel<SkypeGroupModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteResponseGroup(int groupId)
        {
            // The group id travels inside the route, so no request body is sent.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.Delete(groupId));
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupModel GetResponseGroupDetail(int groupId)
        {
            // This route builder takes the id as a string, unlike Delete, which takes the int
            // directly.
            HttpResponseMessage response =
                GetResponse(ApiRoutes.SkypeResponseGroups.GetResponseGroupDetail(groupId.ToString()));
            return GetResultModel<SkypeGroupModel>(response);
        }

        /// <summary>
        /// Get Response Group Properties
        /// </summary>
        /// <param name="groupId">Response group Unique Id</param>
        /// <returns> SkypeGroupModel </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGroupModel GetResponseGroupProperties(int groupId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.SkypeResponseGroupProperties(groupId.ToString()));
            return GetResultModel<SkypeGroupModel>(response);

        }

        /// <summary>
        /// Update Response Group Service Client Call
        /// </summary>
        /// <param name="model">SkypeGroupModel Model</param>
        /// <returns>Status : 0 = Failure , 1 =true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateResponseGroup(SkypeGroupModel model)
        {

            // The whole model is sent, so fields left unset on it reach the API as their default
            // values.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeResponseGroups.UpdateResponseGroup, model);
            return GetResultModel<StatusModel>(response);

        }

        #endregion Skype Response Group

    }
}
