using System.Collections.Generic;
using BRARENEX.DAL.Core;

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
        private ApiUser _apiUser;
        private ICollection<LoginUser> _loginUsers;
        public ApiUser ApiUser { get { return _apiUser ?? (_apiUser = RelatedRows.One<ApiUser>(u => u.Id == ApiUserId)); } set { _apiUser = value; } }
        public ICollection<LoginUser> LoginUsers { get { return _loginUsers ?? (_loginUsers = RelatedRows.Many<LoginUser>(u => u.BranchId == Id)); } set { _loginUsers = value; } }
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
        private Branch _branch;
        public Branch Branch { get { return _branch ?? (_branch = RelatedRows.One<Branch>(b => b.Id == BranchId)); } set { _branch = value; } }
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
