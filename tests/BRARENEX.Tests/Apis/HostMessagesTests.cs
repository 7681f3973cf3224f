using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The host messages' collection (services/hostmessages) through the in-memory server against PostgreSQL: the
    /// events the error log holds for this host's web service (its WebService setting) are counted by severity into
    /// the message center for server 91, which holds a role of the Controllers type.
    /// </summary>
    public class HostMessagesTests : IDisposable
    {
        public HostMessagesTests()
        {
            Sql(@"INSERT INTO ""roles"" (""roleid"", ""systemname"", ""displayname"", ""servertype"") VALUES (90, 'CTL', 'Controller', 'Controllers');
                  INSERT INTO ""servers"" (""serverid"", ""name"", ""displayname"", ""serverip"") VALUES (91, 'ctl', 'Controller one', '127.0.0.1');
                  INSERT INTO ""serverroles"" (""roleid"", ""serverid"") VALUES (90, 91);
                  INSERT INTO ""errorlog"" (""sourcename"", ""exceptionmsg"", ""exceptiontype"", ""dateadded"") VALUES
                      ('ServerInfoTransaction', 'agent down', 'System.ServiceModel.EndpointNotFoundException', now()),
                      ('ServerInfoTransaction', 'no summary', NULL, now()),
                      ('OtherTransaction', 'elsewhere', 'System.Exception', now())");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""messagecenter""; DELETE FROM ""errorlog""; DELETE FROM ""serverroles"" WHERE ""serverid"" = 91;
                  DELETE FROM ""servers"" WHERE ""serverid"" = 91; DELETE FROM ""roles"" WHERE ""roleid"" = 90");
        }

        [Fact]
        public async Task The_web_services_events_are_counted_for_the_controller_once()
        {
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/hostmessages")).StatusCode);
                // the same events are not counted again
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/hostmessages")).StatusCode);
            }

            Assert.Equal(1L, Scalar(@"SELECT count(*) FROM ""messagecenter"""));
            Assert.Equal("91 Controller one WebService 1 1 0", Scalar(@"SELECT concat_ws(' ', ""serverid"", ""servername"", ""category"", ""exception"", ""error"", ""warning"") FROM ""messagecenter"""));
        }
    }
}
