using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// IaaS bucket billing through the in-memory server to PostgreSQL: the buckets' settings, the
    /// usage rows read from them, a VM's usage billed as its rows' sum, and the IaaS wizard's steps.
    /// </summary>
    public class IaasTests : IDisposable
    {
        public void Dispose()
        {
            SupportApi.Sql(@"DELETE FROM ""iaasbucketconfig"" WHERE ""bucketname"" LIKE 'test-%';
                DELETE FROM ""vmusagedata"" WHERE ""vmusagedataid"" IN (SELECT ""vmusagedataid"" FROM ""iaasbucketbilling"" WHERE ""ownername"" = 'test-owner');
                DELETE FROM ""iaasbucketbilling"" WHERE ""ownername"" = 'test-owner'");
        }

        [Fact]
        public async Task A_bucket_config_is_added_listed_changed_and_deleted()
        {
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "iaas/amazon/bucket-config", SupportApi.Admin,
                    new JObject { ["BucketName"] = "test-usage", ["AccessId"] = "AKIDTEST", ["SecretKey"] = "secret", ["FileName"] = "usage", ["ExtensionType"] = ".zip" });
                var bucketId = (int)added["IaasBucketConfigId"];
                Assert.True(bucketId > 0);

                var listed = await server.Send(HttpMethod.Get, "iaas/amazon/bucket-config?BucketName=test-", SupportApi.Admin);
                Assert.Equal("AKIDTEST", (string)Assert.Single(listed["IaasBucketConfig"])["AccessId"]);

                await server.Send(HttpMethod.Put, "iaas/amazon/bucket-config/" + bucketId, SupportApi.Admin,
                    new JObject { ["BucketName"] = "test-usage2", ["AccessId"] = "AKIDTEST2", ["SecretKey"] = "secret2" });
                var detail = await server.Send(HttpMethod.Get, "iaas/amazon/bucket-config/" + bucketId, SupportApi.Admin);
                Assert.Equal("test-usage2", (string)detail["BucketName"]);

                Assert.Null((await server.Send(HttpMethod.Delete, "iaas/amazon/bucket-config/" + bucketId, SupportApi.Admin))["ErrorDesc"]);
                Assert.Empty((await server.Send(HttpMethod.Get, "iaas/amazon/bucket-config?BucketName=test-", SupportApi.Admin))["IaasBucketConfig"]);
            }
        }

        [Fact]
        public async Task A_bucket_config_without_keys_or_unknown_is_refused()
        {
            using (var server = SupportApi.CreateServer())
            {
                var refused = await server.Send(HttpMethod.Post, "iaas/amazon/bucket-config", SupportApi.Admin,
                    new JObject { ["BucketName"] = "test-nokeys" }, HttpStatusCode.BadRequest);
                Assert.Contains("The AccessId field is required.", refused["Errors"].Select(e => (string)e));
                await server.Send(HttpMethod.Get, "iaas/amazon/bucket-config/999999", SupportApi.Admin, expected: HttpStatusCode.PreconditionFailed);
            }
        }

        [Fact]
        public async Task The_usage_rows_are_listed_by_owner_and_period()
        {
            AddUsageRow("vm-a", "2026-11-01", 1.5m);
            AddUsageRow("vm-a", "2026-12-01", 2.25m);
            using (var server = SupportApi.CreateServer())
            {
                var all = await server.Send(HttpMethod.Get, "iaas/amazon/bucket-billing?OwnerName=test-owner", SupportApi.Admin);
                Assert.Equal(2, (int)all["TotalRecords"]);
                var december = await server.Send(HttpMethod.Get, "iaas/amazon/bucket-billing?OwnerName=test-owner&BillingStartDate=2026-12-01", SupportApi.Admin);
                Assert.Equal(2.25m, (decimal)Assert.Single(december["IaasBucketBilling"])["ItemPrice"]);
            }
        }

        [Fact]
        public void A_vms_usage_is_billed_once_at_the_sum_of_its_rows()
        {
            AddUsageRow("vm-a", "2026-12-01", 1.5m);
            AddUsageRow("vm-a", "2026-12-02", 2.25m);
            AddUsageRow("vm-b", "2026-12-01", 9m);
            var billing = new IaasBucketBillingTransaction();
            var vmA = new UpdateIaasBucketBillingDto { ItemName = "vm-a", OwnerName = "test-owner", ApiUserId = 1 };

            var billed = billing.AddVmUsageData(new VmUsageDataDto { VirtualMachineId = 7, UserId = 1 }, vmA);

            var usage = billing.GetVmUsageData(new VmUsageDataDtoSearchDto { PageSize = 1000 }).VmsUsageData.Single(u => u.VmUsageDataId == billed.StatusId);
            Assert.Equal(3.75m, usage.Cost);
            Assert.Equal(2, usage.NumberOfRows);
            Assert.Throws<BRARENEX.Common.Exceptions.BadRequestException>(() => billing.AddVmUsageData(new VmUsageDataDto { VirtualMachineId = 7 }, vmA));

            // a row of the VM read later is added to the same usage
            AddUsageRow("vm-a", "2026-12-03", 1m);
            billing.UpdateUnidentifiedIaasBucketUdrs(new UpdateIaasBucketBillingDto { ItemName = "vm-a", OwnerName = "test-owner", VmUsageDataId = billed.StatusId }, new IaasBucketFileDto());
            usage = billing.GetVmUsageData(new VmUsageDataDtoSearchDto { PageSize = 1000 }).VmsUsageData.Single(u => u.VmUsageDataId == billed.StatusId);
            Assert.Equal(4.75m, usage.Cost);
        }

        [Fact]
        public async Task The_amazon_wizard_offers_the_regions_then_the_accounts_settings()
        {
            using (var server = SupportApi.CreateServer())
            {
                var regions = await server.Send(HttpMethod.Post, "iaas/virtualization/amazon/meta-data", SupportApi.Admin, new JObject());
                Assert.Contains(regions, r => (string)r["SystemName"] == "RegionId" && (string)r["Value"] == "eu-west-1");

                var settings = await server.Send(HttpMethod.Post, "iaas/virtualization/amazon/meta-data", SupportApi.Admin,
                    new JObject { ["Data"] = new JArray(new JObject { ["SystemName"] = "RegionId", ["Value"] = "eu-west-1" }) });
                Assert.True((bool)settings["IsLast"]);
                Assert.Equal("eu-west-1", (string)settings["Controls"].First(c => (string)c["SystemName"] == "RegionId")["Value"]);
                Assert.Contains(settings["Controls"], c => (string)c["SystemName"] == "SecretKey");
            }
        }

        private static void AddUsageRow(string itemName, string startDate, decimal price)
        {
            SupportApi.Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"INSERT INTO ""iaasbucketbilling"" (""itemname"", ""ownername"", ""username"", ""billingstartdate"", ""billingenddate"", ""itemprice"", ""startdate"", ""enddate"")
                  VALUES ('{0}', 'test-owner', 'cloud-user', '{1}', '{1}', {2}, '{1}', '{1}')", itemName, startDate, price));
        }
    }
}
