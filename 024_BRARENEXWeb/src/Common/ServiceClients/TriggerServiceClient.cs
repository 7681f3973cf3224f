using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Triggers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end's exchange/triggers routes: the triggers, and the entities, actions
    /// and tags a trigger is made of.
    /// </summary>
    public class TriggerServiceClient : ServiceClientBase
    {
        #region Triggers

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TriggersModel GetTriggers(TriggerSearchModel searchModel)
        {
            var response = MakeGETrequest("exchange/triggers?TriggerEntityId=" + searchModel.TriggerEntityId + "&CurrentPage=" + searchModel.CurrentPage + "&PageSize=" + searchModel.PageSize);
            return Parser.Parse<TriggersModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TriggerModel GetTrigger(int triggerId)
        {
            return Parser.Parse<TriggerModel>(MakeGETrequest("exchange/triggers/" + triggerId));
        }

        /// <summary>
        /// The new trigger's id, or 0 when the back end refused it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreateTrigger(TriggerModel model)
        {
            var result = SendStatus<TriggerModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(GetServiceBaseUrl(), "exchange/triggers"), model);
            return result.IsSuccess ? result.TriggerId : 0;
        }

        /// <summary>
        /// The trigger's id, or 0 when the back end refused the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateTrigger(TriggerModel model)
        {
            var result = SendStatus<TriggerModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(GetServiceBaseUrl(), "exchange/triggers/" + model.TriggerId), model);
            return result.IsSuccess ? result.TriggerId : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteTrigger(int triggerId)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(GetServiceBaseUrl(), "exchange/triggers/" + triggerId)).IsSuccess;
        }

        #endregion

        #region Entities, actions and tags

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<TriggerEntityModel> GetTriggerEntities()
        {
            return Parser.Parse<TriggerEntitiesModel>(MakeGETrequest("exchange/triggers/entities"))?.TriggerEntities ?? new List<TriggerEntityModel>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<TriggerActionModel> GetTriggerActions(int triggerEntityId)
        {
            return Parser.Parse<TriggerActionsModel>(MakeGETrequest("exchange/triggers/actions/" + triggerEntityId))?.TriggerActions ?? new List<TriggerActionModel>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<TriggerTagModel> GetTriggerTags(int triggerEntityId)
        {
            return Parser.Parse<TriggerTagsModel>(MakeGETrequest("exchange/triggers/tags/" + triggerEntityId))?.TriggersTags ?? new List<TriggerTagModel>();
        }

        #endregion
    }
}
