/*
 * Serves provider data to the web pages: provider types as combo JSON or as a checkbox-list
 * partial view, and the providers of a server role as combo JSON. Each action asks the one
 * ProvidersServiceClient the controller holds and maps the results to value and display pairs. For
 * JSON it serializes these with Json.NET before wrapping them in Json(). The checkbox list also
 * combines the control state looked up by controlId with the checked pairs parsed from the values
 * parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets this controller's requests from one session run side by side
    /// instead of waiting on the session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ProvidersController : BaseController
    {

        private readonly ProvidersServiceClient providersServiceClient;

        public ProvidersController()
        {
            // made without the session, which a controller has no access to while it is constructed
            this.providersServiceClient = new ProvidersServiceClient();
        }

        public JsonResult GetProviderTypes()
        {
            var providerTypes = this.providersServiceClient.GetProviderTypes();


            // Each type name serves as both the value and the shown text of its option.
            var viewModelProviderTypes = providerTypes.Select((string item) => new AyncComboboxDataOptionModel
            {
                Value = item,
                DisplayName = item
            }).ToList();

            var dataOptions = JsonConvert.SerializeObject(viewModelProviderTypes, Formatting.Indented,
                new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                });

            // Json() of the already serialized text answers with one JSON string that holds the
            // array, unlike GetRolesCombo, which sends the array itself.
            return Json(dataOptions, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult GetProviderTypesCheckboxList(string controlId, string values)
        {
            var controlStateLogic = new WebControlStateLogic();
            var webControlState = controlStateLogic.Get(controlId);

            var providerTypes = this.providersServiceClient.GetProviderTypes();
            List<CheckboxListText> checkBoxListTexts = new List<CheckboxListText>();

            //-|-для пропуска выборки ролей на сервере
            if (values != "-|-")
            {
                // values holds value=text pairs joined by '|': "a=Alpha|b=Beta" gives two items,
                // Value "a" with Text "Alpha" and Value "b" with Text "Beta". An item without '='
                // throws, and anything after a second '=' is dropped.
                checkBoxListTexts = values.ToString().Split('|').Select(p => new CheckboxListText
                {
                    Value = p.Split('=')[0],
                    Text = p.Split('=')[1]
                }).ToList();
            }


            // ItemsCount is the number of provider types from the service, not the number of
            // checked pairs, and CheckedValues passes values on unparsed.
            var checkBoxViewOptions = new
            {
                OnBindControl = webControlState.OnBindControlAsyncCheckboxListClientFunction,
                OnControlChange = webControlState.OnControlChangeAsyncCheckboxListClientFunction,
                ParameterName = "checkbox_list_server_current" + controlId,
                TableName = webControlState.TableName,
                Resource = webControlState.Resource,
                ItemsCount = providerTypes.Count,
                ParentControlMode = webControlState.ParentControlMode,
                CheckedValues = values,
                DataValueField = "Value",
                DataTextField = "Text",
                Width = "500px",
                Height = "35px"
            };
            return PartialView(viewOptions: checkBoxViewOptions, modelDataOptions: checkBoxListTexts);
        }

        public PartialViewResult GetProviderTypesCheckboxListWithModelName(string controlId)
        {
            return PartialView();

        }

        public JsonResult GetProvidersCombo(string serverRole, bool configuredOnly = false)
        {
            var sPresentationStartRow = this.Request.QueryString["skip"];
            var sPresentationEndRow = this.Request.QueryString["take"];

            int presentationStartRow = 0, presentationEndRow = int.MaxValue;

            if (!string.IsNullOrEmpty(sPresentationStartRow))
                presentationStartRow = int.Parse(sPresentationStartRow);

            if (!string.IsNullOrEmpty(sPresentationEndRow))
                presentationEndRow = int.Parse(sPresentationEndRow);


            var results = this.providersServiceClient.GetProviders(serverRole, configuredOnly);
            //строится модель 

            var viewModelProviders = results.Select((ProviderModel role) => new AyncComboboxDataOptionModel
            {
                Value = role.SystemName,
                DisplayName = role.DisplayName
            }).ToList();

            var dataOptions = JsonConvert.SerializeObject(viewModelProviders, Formatting.Indented,
                new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                });

            return Json(dataOptions, JsonRequestBehavior.AllowGet);
        }
    }
}
