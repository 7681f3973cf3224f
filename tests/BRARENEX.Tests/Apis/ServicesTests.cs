using System;
using System.Net;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Stubs.LinuxAgent;
using BRARENEX.Stubs.S3Service;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The scheduled services' routes (services/…) as a timer job calls them, through the in-memory server against
    /// PostgreSQL: the billing run over customer 60's sold plan 70 (20 a month, a month and a day due), whose
    /// settings give the grace and suspension periods.
    /// </summary>
    public class ServicesTests : IDisposable
    {
        public ServicesTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""fullname"", ""roleid"") VALUES (60, 1, 'customer60', 'Customer Sixty', 3);
                  INSERT INTO ""soldplan"" (""soldplanid"", ""planid"", ""planname"", ""userid"", ""username"", ""quantity"", ""ownerid"", ""recurringdurationid"")
                      VALUES (70, 7, 'Gold', 60, 'customer60', 1, 1, 1);
                  INSERT INTO ""soldplanbillingdetail"" (""soldplanid"", ""nextinvoicedate"", ""paidstatus"", ""recurringprice"", ""recurringdurationid"")
                      VALUES (70, now() - interval '1 month' - interval '1 day', 'Unpaid', 20, 1)");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""invoicetaxdetails""; DELETE FROM ""invoiceitems""; DELETE FROM ""invoice""; DELETE FROM ""payment"";
                  DELETE FROM ""userbillingconfig""; DELETE FROM ""vmusagedata""; DELETE FROM ""iaasbucketconfig""; DELETE FROM ""iaasbucketbilling"";
                  UPDATE ""billingconfig"" SET ""suspendusers"" = false, ""deleteusersenabled"" = false;
                  DELETE FROM ""soldplanbillingdetail""; DELETE FROM ""soldplan""; DELETE FROM ""user"" WHERE ""userid"" > 1;
                  DELETE FROM ""logrotation""; DELETE FROM ""website""; DELETE FROM ""servers"" WHERE ""name"" IN ('logs', 'box');
                  DELETE FROM ""cresourcevirtualmachine"" WHERE ""cloudvmid"" = 'rdp-01'; DELETE FROM ""virtualmachine"" WHERE ""displayname"" = 'rdp-01'");
        }

        private static void Durations(string gracePeriod, string suspendAfter)
        {
            Sql(@"INSERT INTO ""userbillingconfig"" (""billingconfigid"", ""userid"", ""username"", ""graceperiodduration"", ""suspendafter"")
                  VALUES (1, 60, 'customer60', " + gracePeriod + ", " + suspendAfter + ")");
        }

        private static string PaidStatus => (string)Scalar(@"SELECT ""paidstatus"" FROM ""soldplanbillingdetail"" WHERE ""soldplanid"" = 70");

        [Fact]
        public async Task The_billing_run_invoices_the_due_plan_marks_it_overdue_then_freezes_it()
        {
            Durations("NULL", "0");
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/billing")).StatusCode);

                // two months of 20, no grace period: overdue at once, not yet frozen (the freeze runs before the marking)
                Assert.Equal(40m, Convert.ToDecimal(Scalar(@"SELECT ""nettotalamount"" FROM ""invoice"" WHERE ""userid"" = 60 AND ""status"" = 'overdue'")));
                Assert.Equal("overdue", PaidStatus);
                Assert.Equal(DateTime.UtcNow.ToString("yyyy-MM-dd"), (string)Scalar(@"SELECT ""duesince"" FROM ""soldplanbillingdetail"" WHERE ""soldplanid"" = 70"));

                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/billing")).StatusCode);

                Assert.Equal("frozen", PaidStatus);
                Assert.True((bool)Scalar(@"SELECT ""isdisabled"" FROM ""soldplan"" WHERE ""soldplanid"" = 70"));
                Assert.Equal(1L, Scalar(@"SELECT count(*) FROM ""invoice"""));
            }
        }

        [Theory]
        [InlineData("30", "Unpaid", false)]
        [InlineData("NULL", "overdue", true)]
        public async Task An_invoice_is_overdue_only_once_the_users_grace_period_has_passed(string gracePeriod, string paidStatus, bool overdue)
        {
            Durations(gracePeriod, "NULL");
            using (var server = Server())
            {
                await Send(server, HttpMethod.Put, "services/billing");
                await Send(server, HttpMethod.Put, "services/billing");

                Assert.Equal(paidStatus, PaidStatus);
                Assert.Equal(overdue, "overdue".Equals(Scalar(@"SELECT ""status"" FROM ""invoice"" WHERE ""userid"" = 60")));
                // a user without a suspension period is never frozen
                Assert.NotEqual(true, Scalar(@"SELECT ""isdisabled"" FROM ""soldplan"" WHERE ""soldplanid"" = 70") as bool?);
            }
        }

        [Fact]
        public async Task An_overdue_invoice_is_paid_from_the_users_credit_and_the_vm_usage_is_charged_on_the_next_run()
        {
            Durations("NULL", "NULL");
            using (var server = Server())
            {
                await Send(server, HttpMethod.Put, "services/billing");
                Sql(@"INSERT INTO ""payment"" (""userid"", ""ownerid"", ""username"", ""amounttopay"", ""paymenttypeid"") VALUES (60, 1, 'customer60', 40, 1);
                      INSERT INTO ""vmusagedata"" (""virtualmachineid"", ""userid"", ""cost"") VALUES (5, 60, 3.5);
                      INSERT INTO ""virtualmachine"" (""ownerid"", ""displayname"") VALUES (60, 'rdp-01');
                      INSERT INTO ""iaasbucketconfig"" (""bucketname"", ""accessid"", ""secretkey"", ""filename"", ""extensiontype"") VALUES ('test-usage', 'brarenex', 's', 'usage', '.csv')");
                // the bucket's usage file of this month: a line of the VM (4 hours at 0.5) is billed to it at its rate, a malformed one skipped
                var s3 = new S3ServiceStandIn("http://127.0.0.1:18597/");
                s3.Start();
                try
                {
                    using (var client = new HttpClient())
                    {
                        (await client.PutAsync("http://127.0.0.1:18597/test-usage/" + DateTime.Now.ToString("yyyyMM") + "_usage.csv",
                            new StringContent("value\nrdp-01\ncustomer60\ncloud60\n2026-12-01\n2026-12-01\nCpu\nfour\n0.5\nrdp-01\ncustomer60\ncloud60\n2026-12-01\n2026-12-01\nCpu\n4\n0.5\n"))).EnsureSuccessStatusCode();
                    }

                    Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/billing")).StatusCode);
                }
                finally
                {
                    s3.Stop();
                }
                Assert.Equal(2m, Convert.ToDecimal(Scalar(@"SELECT ""itemprice"" FROM ""iaasbucketbilling"" WHERE ""itemname"" = 'rdp-01' AND ""vmusagedataid"" > 0 AND ""numofrows"" = 2")));

                Assert.Equal("paid", (string)Scalar(@"SELECT ""invoicestatus"" FROM ""invoice"" WHERE ""userid"" = 60"));
                Assert.Equal(0L, Scalar(@"SELECT count(*) FROM ""invoice"" WHERE ""status"" = 'overdue'"));
                Assert.Equal("paid", PaidStatus);
                Assert.True((bool)Scalar(@"SELECT ""ischarged"" FROM ""vmusagedata"""));
                Assert.Equal(5.5m, Convert.ToDecimal(Scalar(@"SELECT sum(""amount"") FROM ""invoiceitems"" WHERE ""invoiceitemtype"" = 'usage' AND ""invoiceid"" IS NULL")));
            }
        }

        [Fact]
        public async Task The_log_rotation_job_runs_the_rotation_of_the_owners_website_logs_on_the_servers_agent()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var agent = new LinuxAgentStandIn("http://127.0.0.1:" + port + "/");
            agent.Start();
            var serverId = Convert.ToInt32(Scalar(@"INSERT INTO ""servers"" (""name"", ""displayname"", ""platform"", ""serverip"", ""protocol"", ""port"")
                VALUES ('logs', 'Logs', 'linux', '127.0.0.1', 'http', '" + port + @"') RETURNING ""serverid"""));
            Sql(@"INSERT INTO ""logrotation"" (""ownerid"", ""serverid"", ""active"", ""maxlogage"", ""maxlogsizemb"") VALUES (1, " + serverId + @", true, 30, 50);
                  INSERT INTO ""website"" (""ownerid"", ""websitename"", ""serverid"", ""serverip"") VALUES (1, 'logs.example', " + serverId + @", '127.0.0.1')");
            try
            {
                using (var server = Server())
                {
                    Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/log-rotation")).StatusCode);
                }

                Assert.NotEqual(DBNull.Value, Scalar(@"SELECT ""lastlogrotationrun"" FROM ""logrotation"""));
                Assert.Contains(agent.Commands, c => c.Contains("-name '*.bz2' -mtime +30 -exec rm"));
                Assert.Contains(agent.Commands, c => c.Contains("-size +50M -exec bzip2"));
            }
            finally
            {
                agent.Stop();
            }
        }

        [Fact]
        public async Task The_log_rotation_job_goes_on_past_an_owner_without_websites()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var agent = new LinuxAgentStandIn("http://127.0.0.1:" + port + "/");
            agent.Start();
            var serverId = Convert.ToInt32(Scalar(@"INSERT INTO ""servers"" (""name"", ""displayname"", ""platform"", ""serverip"", ""protocol"", ""port"")
                VALUES ('logs', 'Logs', 'linux', '127.0.0.1', 'http', '" + port + @"') RETURNING ""serverid"""));
            Sql(@"INSERT INTO ""logrotation"" (""ownerid"", ""serverid"", ""active"", ""maxlogage"", ""maxlogsizemb"") VALUES (2, " + serverId + @", true, 30, 50);
                  INSERT INTO ""logrotation"" (""ownerid"", ""serverid"", ""active"", ""maxlogage"", ""maxlogsizemb"") VALUES (1, " + serverId + @", true, 30, 50);
                  INSERT INTO ""website"" (""ownerid"", ""websitename"", ""serverid"", ""serverip"") VALUES (1, 'logs.example', " + serverId + @", '127.0.0.1')");
            try
            {
                using (var server = Server())
                {
                    Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/log-rotation")).StatusCode);
                }

                Assert.NotEqual(DBNull.Value, Scalar(@"SELECT ""lastlogrotationrun"" FROM ""logrotation"" WHERE ""ownerid"" = 1"));
                Assert.Contains(agent.Commands, c => c.Contains("-size +50M -exec bzip2"));
            }
            finally
            {
                agent.Stop();
            }
        }

        [Fact]
        public async Task A_provisioning_servers_azure_windows_machine_with_an_endpoint_is_linked_and_scheduled_to_start()
        {
            var serverId = Scalar(@"INSERT INTO ""servers"" (""name"", ""serverip"", ""organizationid"") VALUES ('box', '127.0.0.1', 5) RETURNING ""serverid""");
            var vmId = Scalar(@"INSERT INTO ""virtualmachine"" (""serverid"", ""displayname"", ""providername"", ""iswindows"", ""vmstatus"")
                VALUES (" + serverId + @", 'rdp-01', 'Azure', true, 'STOPPED') RETURNING ""virtualmachineid""");
            Sql(@"INSERT INTO ""cresourcevirtualmachine"" (""virtualmachineid"", ""cloudvmid"") VALUES (" + vmId + ", 'rdp-01')");
            using (var server = Server())
            {
                // without a registered endpoint the machine is not linked
                var refused = await Send(server, HttpMethod.Put, "services/creatvm/" + serverId);
                Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
                Assert.Contains("select VM with registered endpoint and serverid!", await refused.Content.ReadAsStringAsync());
                Assert.Equal(DBNull.Value, Scalar(@"SELECT ""newstatus"" FROM ""virtualmachine"" WHERE ""virtualmachineid"" = " + vmId));

                Sql(@"UPDATE ""cresourcevirtualmachine"" SET ""cloudendpointid"" = " + serverId + @" WHERE ""cloudvmid"" = 'rdp-01'");
                var linked = await Send(server, HttpMethod.Put, "services/creatvm/" + serverId);
                Assert.Equal(HttpStatusCode.OK, linked.StatusCode);
                Assert.Contains("vm created with export config", await linked.Content.ReadAsStringAsync());
                Assert.Equal("box", Scalar(@"SELECT ""servername"" FROM ""virtualmachine"" WHERE ""virtualmachineid"" = " + vmId));
                Assert.Equal("start", Scalar(@"SELECT ""newstatus"" FROM ""virtualmachine"" WHERE ""virtualmachineid"" = " + vmId));

                Assert.Contains("No vm created!", await (await Send(server, HttpMethod.Put, "services/creatvm/999999")).Content.ReadAsStringAsync());
            }
        }

        [Theory]
        [InlineData("disableusers", "suspendusers", "suspendafter", @"""isdisabled"" = 1")]
        [InlineData("advancedelete", "deleteusersenabled", "deleteuserduration", @"""isdeleted""")]
        public async Task A_user_overdue_past_its_period_is_disabled_or_deleted_with_the_users_below_it_and_one_not_yet_past_stays(string path, string setting, string period, string done)
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (61, 60, 'child61', 3), (63, 1, 'customer63', 3);
                  UPDATE ""billingconfig"" SET """ + setting + @""" = true WHERE ""ownerid"" = 1;
                  INSERT INTO ""userbillingconfig"" (""billingconfigid"", ""userid"", """ + period + @""") VALUES (1, 60, 0), (1, 63, 2);
                  INSERT INTO ""invoice"" (""userid"", ""ownerid"", ""status"", ""dateadded"") VALUES (60, 1, 'overdue', now() - interval '1 day'), (63, 1, 'overdue', now())");
            using (var server = Server(builder => builder.RegisterType<UsersTransaction>().As<IUserTransaction>()))
            {
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Put, "services/" + path)).StatusCode);
            }

            Assert.Equal(2L, Scalar(@"SELECT count(*) FROM ""user"" WHERE ""userid"" IN (60, 61) AND " + done));
            Assert.Equal(0L, Scalar(@"SELECT count(*) FROM ""user"" WHERE ""userid"" = 63 AND " + done));
        }

        [Fact]
        public void The_spla_report_holds_an_organizations_quota_of_a_day_once()
        {
            var quota = new Moq.Mock<IQuotaReportTransaction>();
            quota.Setup(q => q.GetQuotaReportWithoutServer()).Returns(() => new System.Collections.Generic.List<BRARENEX.Workflow.Apis.Models.Report.QuotaReportDto> { new BRARENEX.Workflow.Apis.Models.Report.QuotaReportDto { OrganizationId = 5, Date = DateTime.Today } });
            quota.Setup(q => q.GetQuotaReportWithoutServerByOrganizationId(5, DateTime.Today)).Returns(new BRARENEX.Workflow.Apis.Models.Report.QuotaReportDto { OrganizationId = 5, Date = DateTime.Today });
            var servers = new Moq.Mock<IServersTransaction>();
            servers.Setup(s => s.GetAllServerDetailList()).Returns(new System.Collections.Generic.List<BRARENEX.Workflow.Apis.Models.Servers.ServerDto>());
            System.IO.File.WriteAllText("ServerMapping.xml", "<ServerMapping />");
            try
            {
                var pushed = new HostMessagesServicesTransaction { quotaReportTransaction = quota.Object, serversTransaction = servers.Object, messageCenterTransaction = new MessageCenterTransaction() }.PushSplaReport();
                Assert.Equal("0 messages, 1 quota rows, 0 users", pushed.Message);
            }
            finally
            {
                System.IO.File.Delete("ServerMapping.xml");
            }
        }

        [Theory]
        [InlineData("sharepoint-sync-resources", HttpStatusCode.InternalServerError)]
        [InlineData("rbx-backup/0", HttpStatusCode.NotFound)]
        public async Task A_job_whose_transaction_is_not_there_fails_and_an_id_out_of_range_is_not_found(string path, HttpStatusCode status)
        {
            using (var server = Server())
            {
                Assert.Equal(status, (await Send(server, HttpMethod.Put, "services/" + path)).StatusCode);
            }
        }
    }
}
