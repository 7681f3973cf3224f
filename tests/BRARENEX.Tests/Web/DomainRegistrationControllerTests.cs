using System.Net;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.RegisteredDomains;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's domain registration form through its service client to a listener standing in for the back end.
    /// </summary>
    public class DomainRegistrationControllerTests
    {
        [Fact]
        public void A_domain_is_posted_as_its_name_and_TLD_with_its_contact_and_a_refusal_shows_the_back_ends_reason()
        {
            var domain = new RegisteredDomainModel { DomainName = "mine.shop", RegisterDuration = 2, FirstName = "Ann", Email = "ann@example.test", PNameServer = "ns1.mine.test" };
            var result = DomainTLDControllerTests.Call(() => new DomainRegistrationController().RegisterDomain(domain),
                HttpStatusCode.BadRequest, "{\"ErrorDesc\":\"Domain name not available\"}", out var method, out var path, out var body);

            var sent = JObject.Parse(body);
            Assert.Equal("POST /domain-registration", method + " " + path);
            Assert.Equal("mine shop 2 Ann ann@example.test ns1.mine.test", string.Join(" ", sent["SecondLevelDomain"], sent["TopLevelDomain"], sent["RegisterDuration"],
                sent["RegistrantFirstName"], sent["TechEmailAddress"], sent["PNameServer"]));
            Assert.Equal("RegisterDomain.ShowStatus(0, \"Domain name not available\");", Assert.IsType<JavaScriptResult>(result).Script);
        }
    }
}
