using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.AmazonScheduler;
using BRARENEX.Stubs.LicenseService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Skype response queues, through the in-memory server to PostgreSQL, the licence service stand-in (which
    /// refuses every queue tag) and the Amazon EventBridge Scheduler stand-in.
    /// </summary>
    public class SkypeQueuesTests : IDisposable
    {
        private readonly LicenseServiceStandIn _licenceService = new LicenseServiceStandIn("http://127.0.0.1:18592/");
        private readonly AmazonSchedulerStandIn _scheduler = new AmazonSchedulerStandIn("http://127.0.0.1:18602/");
        private readonly HostingServer _server = new HostingServer();

        public SkypeQueuesTests()
        {
            _licenceService.Start();
            _scheduler.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypequeueendpointmap""; DELETE FROM ""skypequeue""");
            _scheduler.Stop();
            _licenceService.Stop();
            _server.Dispose();
        }

        private static JObject Queue(string name)
        {
            return new JObject { ["ResponseQueueName"] = name, ["OrganizationId"] = 7, ["Description"] = "Help desk", ["TimeoutPeriod"] = 30 };
        }

        /// <summary>
        /// A queue kept before (its tag 41 at the licence service, its scheduler at Amazon).
        /// </summary>
        private async Task<int> KeptQueue(string name)
        {
            using (var client = new HttpClient())
            {
                (await client.PostAsync("http://127.0.0.1:18602/schedules/41", new StringContent("{\"Target\":{\"Arn\":\"arn:aws:sqs:us-east-1:000000000000:" + name + "\"}}"))).EnsureSuccessStatusCode();
            }
            return HostingServer.Scalar<int>(@"INSERT INTO ""skypequeue"" (""responsequeuename"", ""organizationid"", ""description"", ""queueid"") VALUES ('" + name + @"', 7, 'Help desk', 41) RETURNING ""responsequeueid""");
        }

        [Fact]
        public async Task A_queue_is_refused_behind_the_licence_and_none_is_kept()
        {
            var refused = await _server.Send(HttpMethod.Post, "skype/queues", Queue("helpdesk"));
            Assert.Equal(HttpStatusCode.Forbidden, refused.Status);
            Assert.Equal("TAG", (string)refused.Body["Error"]["Fields"]);
            Assert.StartsWith("skype-queue-tag ", _licenceService.Requests.Last());
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypequeue"""));
            Assert.Empty((await _server.Ok(HttpMethod.Get, "skype/queues?OrganizationId=7"))["SkypeQueues"]);
        }

        [Fact]
        public async Task A_queue_without_a_description_or_of_a_name_kept_is_refused_before_the_licence_is_asked()
        {
            var nameless = Queue("helpdesk");
            nameless.Remove("Description");
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "skype/queues", nameless)).Status);

            await KeptQueue("helpdesk");
            var taken = await _server.Send(HttpMethod.Post, "skype/queues", Queue("HELPDESK"));
            Assert.Equal(HttpStatusCode.BadRequest, taken.Status);
            Assert.Equal("ENTITY_ALREADY_EXISTS", (string)taken.Body["Error"]["Code"]);
            Assert.Empty(_licenceService.Requests);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypequeue"""));
        }

        [Fact]
        public async Task A_kept_queue_is_listed_read_and_deleted_with_its_scheduler_and_its_tag_removal_refused()
        {
            int queueId = await KeptQueue("helpdesk");
            var list = await _server.Ok(HttpMethod.Get, "skype/queues?OrganizationId=7");
            Assert.Equal("helpdesk", (string)list["SkypeQueues"].Single()["ResponseQueueName"]);
            Assert.Equal(41, (int)(await _server.Ok(HttpMethod.Get, "skype/queues/" + queueId + "/properties"))["QueueId"]);

            var deleted = await _server.Send(HttpMethod.Delete, "skype/queues/" + queueId);
            Assert.Equal(HttpStatusCode.Forbidden, deleted.Status);
            Assert.StartsWith("skype-queue-tag-delete ", _licenceService.Requests.Last());
            Assert.Null(_scheduler.TargetOf("41"));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/queues/" + queueId)).Status);
        }

        [Fact]
        public async Task A_queue_renamed_to_a_name_another_holds_is_refused_and_a_rename_asks_the_licence_for_the_tag()
        {
            int queueId = await KeptQueue("helpdesk");
            HostingServer.Sql(@"INSERT INTO ""skypequeue"" (""responsequeuename"", ""organizationid"") VALUES ('sales', 7)");
            var taken = await _server.Send(HttpMethod.Put, "skype/queues/" + queueId + "/properties", Queue("sales"));
            Assert.Equal(HttpStatusCode.BadRequest, taken.Status);

            var renamed = await _server.Send(HttpMethod.Put, "skype/queues/" + queueId + "/properties", Queue("support"));
            Assert.Equal(HttpStatusCode.Forbidden, renamed.Status);
            Assert.StartsWith("skype-queue-tag-update ", _licenceService.Requests.Last());
            Assert.Equal("arn:aws:sqs:us-east-1:000000000000:helpdesk", _scheduler.TargetOf("41"));
        }
    }
}
