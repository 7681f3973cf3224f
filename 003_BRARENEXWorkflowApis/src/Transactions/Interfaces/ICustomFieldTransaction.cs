using BRARENEX.Workflow.Apis.Models.CustomField;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Custom fields: list, add, get, update and delete.
    /// </summary>
    public interface ICustomFieldTransaction
    {
        CustomFieldsDto ListAllCustomFields(CustomFieldSearchDto searchDto);
        CustomFieldDto AddCustomField(CustomFieldDto input);
        CustomFieldDto GetCustomFieldDetails(int customFieldId);
        CustomFieldDto UpdateCustomField(CustomFieldDto input);
        /// <summary>
        /// Here the API user id comes before the field id, not after it as in the other delete
        /// calls.
        /// </summary>
        StatusDto DeleteCustomField(int apiUserId, int customFieldId);
    }
}
