using System.Collections.Generic;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A user of the API (panel statistics): a UserType below 3 is a panel user.
    /// </summary>
    public class ApiUser
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int UserType { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A website (branch) of an API user; the head quarter is the user's own.
    /// </summary>
    public class Branch
    {
        public int Id { get; set; }
        public int ApiUserId { get; set; }
        public bool IsHeadQuarter { get; set; }
        public bool IsDeleted { get; set; }
        public ApiUser ApiUser { get; set; }
        public ICollection<LoginUser> LoginUsers { get; set; }
    }

    /// <summary>
    /// A back-end user of a branch.
    /// </summary>
    public class LoginUser
    {
        public int Id { get; set; }
        public int BranchId { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Branch Branch { get; set; }
    }

    /// <summary>
    /// An application of the panel.
    /// </summary>
    public class AppDetails
    {
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// A user's quota of a quota resource: allowed and consumed quantities.
    /// </summary>
    public class UserQuota
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int QuotaResourceId { get; set; }
        public int? AllowedQuantity { get; set; }
        public int? ConsumedQuantity { get; set; }
        public bool IsDeleted { get; set; }
        public QuotaResource QuotaResource { get; set; }
    }

    /// <summary>
    /// A resource quotas are given in (its code and name).
    /// </summary>
    public class QuotaResource
    {
        public int Id { get; set; }
        public string QuotaResourceCode { get; set; }
        public string QuotaResourceName { get; set; }
    }
}
