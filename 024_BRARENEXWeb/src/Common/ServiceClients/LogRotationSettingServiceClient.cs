using BRARENEX.Web.Models.LogRotationSetting;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class LogRotationSettingServiceClient : ServiceClientBase
    {
        public LogRotationSettingModel AddLogRotationSetting(LogRotationSettingModel fieldDetail)
        {
            // The backend returns the stored setting, which callers should prefer over the
            // submitted one.
            var result = this.HTTPPostASync<LogRotationSettingModel, LogRotationSettingModel>("log-rotation", fieldDetail);
            return result;
        }

        /// <summary>
        /// Update posts the full model, so fields left unset are sent as they are.
        /// </summary>
        public LogRotationSettingModel UpdateLogRotationSetting(LogRotationSettingModel fieldDetail)
        {
            var result = JsonConvert.DeserializeObject<LogRotationSettingModel>(this.MakePUTrequest("log-rotation", JsonConvert.SerializeObject(fieldDetail)));
            return result;
        }

        /// <summary>
        /// No id is passed, so this clears the single setting the backend holds.
        /// </summary>
        public StatusModel DeleteLogRotationSetting()
        {
            return JsonConvert.DeserializeObject<StatusModel>(this.MakeDELETErequest("log-rotation"));
        }

        /// <summary>
        /// Gets the log rotation setting detail
        /// </summary>
        /// <returns>log rotation setting detail</returns>
        public LogRotationSettingModel GetLogRotationSettingDetail()
        {
            // No input is sent; the backend returns its one current setting.
            var result = this.Get<LogRotationSettingModel>("log-rotation");
            return result;
        }
    }
}
