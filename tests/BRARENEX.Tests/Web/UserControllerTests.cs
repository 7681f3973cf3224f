using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;
using Listener = BRARENEX.Tests.Web.Office365SharePointGroupsControllerTests.Listener;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The sell-plan form's user box (User/GetAllUsers) against a listener standing in for the back end: the users
    /// the panel-users route finds are offered with the login name as the value the form posts.
    /// </summary>
    public class UserControllerTests
    {
        [Fact]
        public void The_user_box_offers_the_users_the_back_end_finds()
        {
            var requests = new List<string>();
            ActionResult offered;
            using (var listener = new Listener(requests, "{\"Users\":[{\"UserId\":2,\"UserName\":\"carol\",\"FirstName\":\"Carol\",\"LastName\":\"Jones\"},{\"UserId\":4,\"UserName\":\"carla\"}],\"TotalRecords\":2}"))
            {
                offered = new UserController().GetAllUsers("car");
                Assert.True(listener.Done.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal(new[] { "GET /panel-users " }, requests);
            var users = JArray.FromObject(Assert.IsType<JsonResult>(offered).Data);
            Assert.Equal(new[] { "carol", "carla" }, users.Select(user => (string)user["value"]));
            Assert.Equal(new[] { "Carol Jones (carol)", "carla" }, users.Select(user => (string)user["label"]));
        }
    }
}
