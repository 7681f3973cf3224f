/*
 * Answers a JSON request with every platform reshaped as a combobox option, using the platform id
 * as a string for the value and the display name as the label. The options go out alongside the
 * platform count. The service client is created once per controller instance and used only by this
 * action.
 */
using BRARENEX.Web.Common.ServiceClients;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Platform;


namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PlatformController : BaseController
    {
        readonly PlatformsServiceClient _platformsServiceClient;

        public PlatformController()
        {
            _platformsServiceClient = new PlatformsServiceClient();
        }

        public JsonResult GetPlatforms()
        {
            List<PlatformModel> platformList = _platformsServiceClient.GetPlatforms().Platforms.ToList();

            // TotalRecordCount is the full list size. No paging is applied, so it always equals
            // the number of options sent.
            return Json(new { Data = platformList.Select(platform => new AyncComboboxDataOptionModel()
            {
                DisplayName = platform.DisplayName,
                Value = platform.PlatformId.ToString(),
                IsSelected = false,
                Tag = "",
                ValueEventAttributeKey = "",
                ValueEventAttributeValue = ""
            }) , TotalRecordCount = platformList.Count }, JsonRequestBehavior.AllowGet);
        }
    }
}
