using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Transactions;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Selling plans against PostgreSQL: a reseller sells within what the plans sold to it hold, and
    /// only to its own customers; what a customer holds follows the limits of the plans sold to it.
    /// </summary>
    public class SoldPlanTransactionTests : System.IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const int Reseller = 9101, ResellersCustomer = 9102, HostsCustomer = 9103;

        private readonly int _websites;

        public SoldPlanTransactionTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES
                      (9101, 1, 'reseller-9101', 2), (9102, 9101, 'customer-9102', 3), (9103, 1, 'customer-9103', 3)");
            using (var scope = new UnitOfWorkScope(true))
            {
                _websites = scope.Repository<Resource>().FirstOrDefault(r => r.SystemName == "Websites").ResourceId;
            }
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""addon"" WHERE userid IN (9101, 9102, 9103);
                  DELETE FROM ""soldplanbillingdetail"" WHERE soldplanid IN (SELECT soldplanid FROM ""soldplan"" WHERE userid IN (9101, 9102, 9103));
                  DELETE FROM ""soldplan"" WHERE userid IN (9101, 9102, 9103);
                  DELETE FROM ""planresource"" WHERE planid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE 'sold-test-%');
                  DELETE FROM ""itemrecurringdurations"" WHERE sourceitemid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE 'sold-test-%');
                  DELETE FROM ""itembillingdetails"" WHERE sourceitemid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE 'sold-test-%');
                  DELETE FROM ""plan"" WHERE displayname LIKE 'sold-test-%';
                  DELETE FROM ""user"" WHERE userid IN (9101, 9102, 9103)");
        }

        [Fact]
        public void A_reseller_sells_only_what_its_plans_hold_and_its_customer_holds_the_plans_limits()
        {
            var hostPlan = AddPlan("sold-test-host", 1, 2);
            var resellerPlan = AddPlan("sold-test-reseller", Reseller, 1);
            var transaction = new SoldPlanTransaction();

            Assert.True(transaction.AddSoldPlan(new SoldPlanDto { PlanId = hostPlan, UserName = "reseller-9101", Quantity = 1 }).IsSuccess);
            var sold = transaction.AddSoldPlan(new SoldPlanDto { PlanId = resellerPlan, UserId = ResellersCustomer, Quantity = 2 });
            var overQuota = transaction.AddSoldPlan(new SoldPlanDto { PlanId = resellerPlan, UserId = ResellersCustomer, Quantity = 1 });

            Assert.True(sold.IsSuccess);
            Assert.Equal("customer-9102", sold.UserName);
            Assert.False(overQuota.IsSuccess);
            Assert.Equal("QuotaExceeded", overQuota.StatusCode);
            Assert.Equal(new[] { "2|0|2", "2|2|0" }, Holdings(ResellersCustomer).Concat(Holdings(Reseller)));

            // a larger quantity on the sold plan is held to the same limit; disabling it frees the customer's share
            Assert.Equal("QuotaExceeded", transaction.UpdateSoldPlanBillingDetails(new SoldPlanBillingDetailDto { SoldPlanId = sold.SoldPlanId, Quantity = 3 }).StatusCode);
            Assert.True(transaction.UpdateSoldPlan(new SoldPlansIsDisabled { SoldPlanId = sold.SoldPlanId, IsDisabled = true }).IsSuccess);
            Assert.Empty(Holdings(ResellersCustomer));
        }

        [Fact]
        public void A_reseller_sells_add_ons_only_within_what_it_holds()
        {
            var transaction = new SoldPlanTransaction();
            transaction.AddSoldPlan(new SoldPlanDto { PlanId = AddPlan("sold-test-host", 1, 2), UserId = Reseller, Quantity = 1 });
            var soldPlanId = transaction.AddSoldPlan(new SoldPlanDto { PlanId = AddPlan("sold-test-reseller", Reseller, 1), UserId = ResellersCustomer, Quantity = 1 }).SoldPlanId;
            var addOns = new AddOnsTransaction();

            var overQuota = addOns.SellAddon(new SellAddonDto { SoldPlanId = soldPlanId, AddOns = new List<AddOnResourcesDto> { new AddOnResourcesDto { ResourceId = _websites, IsComposite = false, Quantity = 2 } } });
            var sold = addOns.SellAddon(new SellAddonDto { SoldPlanId = soldPlanId, AddOns = new List<AddOnResourcesDto> { new AddOnResourcesDto { ResourceId = _websites, IsComposite = false, Quantity = 1 } } });

            Assert.Equal("QuotaExceeded", overQuota.StatusCode);
            Assert.True(sold.IsSuccess);
            Assert.Equal(new[] { "2|0|2", "2|2|0" }, Holdings(ResellersCustomer).Concat(Holdings(Reseller)));
            Assert.Equal("QuotaExceeded", addOns.UpdateSoldAddOn(new AddUpdateSoldAddOnDto { SoldAddOnId = sold.SoldAddOnId, BillingDetails = new SoldAddOnBillingDetailDto { Quantity = 2 } }).StatusCode);
        }

        [Fact]
        public void A_plan_is_not_sold_to_a_user_who_is_not_a_customer_of_its_owner()
        {
            var resellerPlan = AddPlan("sold-test-other", Reseller, 1);

            var result = new SoldPlanTransaction().AddSoldPlan(new SoldPlanDto { PlanId = resellerPlan, UserId = HostsCustomer, Quantity = 1 });

            Assert.False(result.IsSuccess);
            Assert.Equal("NotOwnCustomer", result.StatusCode);
            Assert.Empty(Holdings(HostsCustomer));
        }

        private int AddPlan(string name, int ownerId, int websites)
        {
            return new PlanTransaction().AddPlan(new PlanDto
            {
                DisplayName = name,
                OwnerId = ownerId,
                IsAvailable = true,
                Resources = new List<PlanResourceDto> { new PlanResourceDto { ResourceId = _websites, Quantity = websites } },
                BillingDetails = new ItemBillingDetailsDto { RecurringDurations = new List<ItemRecurringDurationsDto>() }
            }).PlanId;
        }

        /// <summary>
        /// The user's allocated, sold and remaining websites, as the quota report gives them.
        /// </summary>
        private List<string> Holdings(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<QuotaReport>().FindBy(q => q.UserId == userId && q.ResourceId == _websites)
                    .Select(q => q.AllocatedQty + "|" + q.SoldQty + "|" + q.RemainingQty).ToList();
            }
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
