using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.CustomField;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member of this client returns null for any argument, so callers must treat a null
    /// result as the only outcome and check for it before reading fields.
    /// </summary>
    public class CustomFieldServiceClient : ServiceClientBase
    {
        #region CustomFiledModels
        public CustomFieldsModel ListAllCustomFields(CustomFieldSearchModel model)
        {
            return null;
        }

        public CustomFieldModel AddCustomField(CustomFieldModel fieldDetail)
        {
            return null;
        }

        public CustomFieldModel UpdateCustomField(CustomFieldModel fieldDetail)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever the id, including zero or negative ids; no status is produced.
        /// </summary>
        public StatusModel DeleteCustomField(int customFieldId)
        {
            return null;
        }

        public CustomFieldModel GetCustomFieldDetail(int customFieldId)
        {
            return null;
        }

        #endregion
    }
}
