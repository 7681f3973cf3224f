using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.LogRotationSetting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's log rotation settings saved through LogRotationSettingServiceClient to a
    /// listener standing in for the back end's log-rotation routes.
    /// </summary>
    public class LogRotationSettingControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_new_setting_is_added_and_a_kept_one_changed_with_its_server_and_enabled_state_as_the_back_end_names_it()
        {
            var requests = new List<string>();
            ActionResult added, changed;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        JObject sent;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            sent = JObject.Parse(reader.ReadToEnd());
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + sent["Active"] + " " + sent["MaxLogAge"] + " " + sent["ServerId"]);
                        sent["LogRotationId"] = 7;
                        var body = Encoding.UTF8.GetBytes(sent.ToString());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                added = new LogRotationSettingController().SetLogRotationSetting(new LogRotationSettingModel { IsEnable = true, DaysLimit = 30, ServerId = 3 });
                changed = new LogRotationSettingController().SetLogRotationSetting(new LogRotationSettingModel { LogRotationId = 7, IsEnable = false, DaysLimit = 10, ServerId = 4 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /log-rotation True 30 3", "PUT /log-rotation False 10 4" }, requests);
            var addedModel = Assert.IsType<LogRotationSettingModel>(Assert.IsType<ViewResult>(added).Model);
            Assert.True(addedModel.IsSuccess);
            Assert.Equal(30, addedModel.DaysLimit);
            Assert.False(Assert.IsType<LogRotationSettingModel>(Assert.IsType<ViewResult>(changed).Model).IsEnable);
        }

        [Fact]
        public void A_setting_the_form_could_not_read_is_shown_again_and_not_sent()
        {
            var controller = new LogRotationSettingController();
            controller.ModelState.AddModelError("SizeLimit", "The value 'ten' is not valid for SizeLimit.");
            var shown = Assert.IsType<ViewResult>(controller.SetLogRotationSetting(new LogRotationSettingModel()));
            Assert.Equal("AddLogRotationSetting", shown.ViewName);
            Assert.False(((LogRotationSettingModel)shown.Model).IsSuccess);
        }
    }
}
