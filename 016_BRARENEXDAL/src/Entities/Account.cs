using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An account as the billing figures see it: an owner or a user, with its site, its multipliers and its
    /// billing record.
    /// </summary>
    public class Account
    {
        public int Id { get; set; }
        public int OwnerID { get; set; }
        public int ParentUserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public int SiteID { get; set; }
        public bool IsDeleted { get; set; }
        public decimal MachinePricingMultiplier { get; set; }
        public decimal LicensingMultiplier { get; set; }
        public decimal TransactionMultiplier { get; set; }

        [NotMapped]
        public AccountBilling Billing { get; set; }
    }

    /// <summary>
    /// An account's billing record: what it has paid and not yet spent (Balance) and what its users still owe it
    /// (Outstanding).
    /// </summary>
    public class AccountBilling
    {
        public int AccountId { get; set; }
        public decimal Balance { get; set; }
        public decimal Outstanding { get; set; }
    }

    /// <summary>
    /// A machine on an account's site, with what it is billed.
    /// </summary>
    public class Machine
    {
        public int Id { get; set; }
        public int SiteID { get; set; }
        public string MachineType { get; set; }
        public bool IsSubscription { get; set; }
        public decimal BillingAmount { get; set; }
        public int CpuCores { get; set; }
        public decimal Ram { get; set; }
        public decimal StorageAllocationGb { get; set; }
        public DateTime DateAdded { get; set; }
    }

    /// <summary>
    /// A user that depends on another (a child user of a user).
    /// </summary>
    public class UserListOfDependentUsers
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int DependentChildUserID { get; set; }
    }

    /// <summary>
    /// A filter a billing report (by its ReportReferenceId) splits its costs by.
    /// </summary>
    public class CustomReportFilterMapping
    {
        public int Id { get; set; }
        public int RecordId { get; set; }
        public int CustomFilterId { get; set; }
    }
}
