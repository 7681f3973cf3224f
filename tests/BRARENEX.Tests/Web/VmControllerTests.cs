using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Virtualization;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's machine creation through VmServiceClient to a listener standing in for the back end's
    /// virtualization/virtual-machines route: a refused machine shows the back end's reason; a Hyper-V key pair goes to
    /// the keyvaluepair route with its key; an import or an edit the model refuses is told why and not sent; the transfer
    /// page refuses no owner or an owner that is no user before anything is sent.
    /// </summary>
    public class VmControllerTests
    {
        [Fact]
        public void A_machine_refused_for_an_empty_address_pool_shows_why()
        {
            var controller = new VmController();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18582/");
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 3; i++)
                    {
                        var context = listener.GetContext();
                        var asked = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                        var answer = Encoding.UTF8.GetBytes(asked == "POST /virtualization/virtual-machines"
                            ? "{\"VirtualMachineId\":3,\"Message\":\"The server's pool has too few free IP addresses.\"}" : asked == "GET /panel-users/5" ? "{\"UserId\":5}" : "{\"Message\":\"The virtual machine was not found.\"}");
                        context.Response.StatusCode = asked == "GET /panel-users/5" ? 200 : 412;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });
                controller.CreateVm(new VmModel { DisplayName = "web-vm-8", OsTemplateId = 1, IsAssignPublicIPAddress = true });
                // a refused transfer from the transfer page shows the refusal too
                var transfer = Transfer(5);
                Assert.True(server.Wait(10000));
                Assert.False((bool)transfer["IsSuccess"]);
                Assert.Equal("The virtual machine was not found.", (string)transfer["Message"]);
            }

            Assert.False(controller.ViewBag.Success);
            Assert.EndsWith(" The server's pool has too few free IP addresses.", (string)controller.ViewBag.ResultMessage);
        }

        [Fact]
        public void A_transfer_to_no_owner_or_to_no_user_is_refused_and_not_sent()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18582/");
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var answer = Encoding.UTF8.GetBytes("{\"Message\":\"No user has the id 99999.\"}");
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/panel-users/99999" ? 417 : 500;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                Assert.Equal("The field OwnerId must be between 1 and 2147483647.", (string)Transfer(0)["Message"]);
                Assert.Equal("There is no user 99999.", (string)Transfer(99999)["Message"]);
                Assert.True(server.Wait(10000));
            }
        }

        /// <summary>The transfer page's post of the machine 3 to the owner, AddForMe false as the page sends it.</summary>
        private static Newtonsoft.Json.Linq.JObject Transfer(int ownerId)
        {
            var controller = new TransferResourceController();
            controller.ControllerContext = new System.Web.Mvc.ControllerContext(new Moq.Mock<System.Web.HttpContextBase>().Object, new System.Web.Routing.RouteData(), controller);
            return Newtonsoft.Json.Linq.JObject.FromObject(((System.Web.Mvc.JsonResult)controller.TransferResource(new BRARENEX.Web.Models.TransferResource.TransferResourceModel { ResourceType = "VirtualMachine", ResourceId = 3, OwnerId = ownerId, AddForMe = false })).Data);
        }

        [Fact]
        public void A_key_pair_is_sent_with_its_key_file_path_and_private_key()
        {
            Newtonsoft.Json.Linq.JObject sent = null;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18582/");
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    sent = Newtonsoft.Json.Linq.JObject.Parse(new System.IO.StreamReader(context.Request.InputStream).ReadToEnd());
                    context.Response.StatusCode = 201;
                    context.Response.Close();
                });
                // as Vm/CreateKeyValuePair makes it for the signed-in user
                var result = new BRARENEX.Web.Common.ServiceClients.KeyValuesPairServiceClient().ApplyCloneCustomization("hv-kp", 4, 1, "admin");
                Assert.True(server.Wait(10000));
                Assert.True(result.IsSuccess);
            }

            Assert.Equal("hv-kp hv-kp.pem 4", (string)sent["KeyValuePairName"] + " " + (string)sent["KeyValuePairPath"] + " " + (int)sent["OsTemplateId"]);
            Assert.StartsWith("-----BEGIN RSA PRIVATE KEY-----", (string)sent["KeyValuePairContent"]);
        }

        [Fact]
        public void An_import_whose_password_confirmation_differs_is_told_so_and_not_sent()
        {
            var http = new Moq.Mock<System.Web.HttpContextBase> { DefaultValue = Moq.DefaultValue.Mock };
            var controller = new VmController { Url = new System.Web.Mvc.UrlHelper(new System.Web.Routing.RequestContext(http.Object, new System.Web.Routing.RouteData()), new System.Web.Routing.RouteCollection()) };
            var model = new ImportVmModel { DisplayName = "ledger-9", ServerId = 1, VirtualMachineGuid = "9b79b532", OsAdminPassword = "Qu1ll&Ink", ConfirmPassword = "Qu1ll&Inx" };
            var refused = new System.Collections.Generic.List<System.ComponentModel.DataAnnotations.ValidationResult>();
            System.ComponentModel.DataAnnotations.Validator.TryValidateObject(model, new System.ComponentModel.DataAnnotations.ValidationContext(model), refused, true);
            foreach (var field in refused)
                controller.ModelState.AddModelError("ConfirmPassword", field.ErrorMessage);

            // no back end listens: a machine sent would be refused for it, not for its confirmation
            controller.ImportVirtualMachines(model);

            Assert.False(controller.ViewBag.Success);
            Assert.EndsWith(" Confirm the password.", (string)controller.ViewBag.ResultMessage);
        }

        [Theory, InlineData(null), InlineData("<")]
        public void An_edit_with_the_name_emptied_is_told_so_and_not_sent(string name)
        {
            var controller = new VmController { ControllerContext = new System.Web.Mvc.ControllerContext() };
            var model = new UpdateVmModel { VirtualMachineId = 3, DisplayName = name, CResourceId = 2 };
            var refused = new System.Collections.Generic.List<System.ComponentModel.DataAnnotations.ValidationResult>();
            System.ComponentModel.DataAnnotations.Validator.TryValidateObject(model, new System.ComponentModel.DataAnnotations.ValidationContext(model), refused, true);
            foreach (var field in refused)
                controller.ModelState.AddModelError("DisplayName", field.ErrorMessage);

            // no back end listens: a machine sent would be refused for it, not for its name
            controller.UpdateVm(model);

            Assert.False(controller.ViewBag.Success);
            Assert.EndsWith(" was not changed. Enter the display name.", (string)controller.ViewBag.ResultMessage);
        }
    }
}
