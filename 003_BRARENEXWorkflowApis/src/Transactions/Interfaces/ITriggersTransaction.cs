using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Trigges;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for event triggers, their tags, actions and firing.
    /// </summary>
    public interface ITriggersTransaction
    {
        TriggersDto GetAllTriggers(TriggerSearchDto profileSearch);

        TriggerDto AddTrigger(TriggerDto inputDto);

        TriggerDto UpdateTrigger(TriggerDto inputDto);

        TriggerEntitiesDto GetAllTriggerEntities();

        TriggerDto GetTriggerDetails(int triggerId);

        TriggerTagsDto GetAllTriggerTags(TriggerTagsSearchDto searchDto);

        TriggerActionsDto GetAllTriggerActions(TriggerSearchDto searchDto);

        /// <summary>
        /// Takes an untyped source object, so the compiler cannot check what is passed; returns
        /// only success or failure. The action done is the calling method's name.
        /// </summary>
        bool FireTigger(int serverRoleId, object sourceDto, [System.Runtime.CompilerServices.CallerMemberName] string actionMethod = "");

        /// <summary>
        /// The mailboxes the organization (its Exchange server) holds, each counting against the licence.
        /// </summary>
        decimal GetLicensedMailBoxesCount(BRARENEX.DAL.Core.UnitOfWorkScope scope, int exchangeServerId);

        /// <summary>
        /// The event of a distribution list made ready to fire: the organization of its endpoint named.
        /// </summary>
        BRARENEX.Workflow.Apis.Models.Exchange.TriggerExchangeDistributionListDto Create(BRARENEX.Workflow.Apis.Models.Exchange.TriggerExchangeDistributionListDto trigger);

        StatusDto DeleteTrigger(int triggerId, int apiUserId);
    }
}
