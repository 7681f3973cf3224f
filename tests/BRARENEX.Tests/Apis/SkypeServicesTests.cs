using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The scheduled Skype resources sync (services/skype-sync-resources) through the in-memory server against
    /// PostgreSQL: it loads the organizations' directory objects and removes those whose server or owner is gone.
    /// Customer 60 owns organizations 80 and 81; server role 90 is on a kept server.
    /// </summary>
    public class SkypeServicesTests : IDisposable
    {
        public SkypeServicesTests()
        {
            var serverId = Convert.ToInt32(Scalar(@"INSERT INTO ""servers"" (""name"") VALUES ('skype-sync') RETURNING ""serverid"""));
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""fullname"", ""roleid"") VALUES (60, 1, 'customer60', 'Customer Sixty', 3);
                  INSERT INTO ""serverroles"" (""serverroleid"", ""roleid"", ""serverid"") VALUES (90, 1, " + serverId + @");
                  INSERT INTO ""organization"" (""organizationid"", ""systemname"", ""ownerid"", ""serverroleid"") VALUES (80, 'org80', 60, 90), (81, 'org81', 60, 90);
                  INSERT INTO ""activedirectoryobject"" (""systemname"", ""organizationid"", ""ownerid"", ""serverroleid"", ""ou"")
                      VALUES ('kept', 80, 60, 90, 'OU=org80'), ('no-server', 80, 60, 91, 'OU=org80'), ('no-owner', 80, 61, 90, 'OU=org80'),
                             ('other-org', 81, 60, 91, 'OU=org81')");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""activedirectoryobject""; DELETE FROM ""organization"" WHERE ""organizationid"" IN (80, 81);
                  DELETE FROM ""serverroles"" WHERE ""serverroleid"" = 90; DELETE FROM ""servers"" WHERE ""name"" = 'skype-sync';
                  DELETE FROM ""user"" WHERE ""userid"" = 60");
        }

        [Theory]
        [InlineData(0, "kept")]
        [InlineData(80, "kept other-org")]
        [InlineData(99, "kept no-owner no-server other-org")]
        public async Task The_sync_removes_the_directory_objects_of_a_gone_server_or_owner_of_the_organization_asked(int orgId, string left)
        {
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/skype-sync-resources?logging=true&orgId=" + orgId)).StatusCode);
            }

            var names = ((string)Scalar(@"SELECT string_agg(""systemname"", ' ' ORDER BY ""systemname"") FROM ""activedirectoryobject""")).Split(' ');
            Assert.Equal(left.Split(' '), names.ToArray());
        }
    }
}
