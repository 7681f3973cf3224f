using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core;

namespace BRARENEX.Common.Entities.Account
{
    /// <summary>
    /// A user of a tenant as the Skype workflows name their owner: a Skype for Business user
    /// (skypeuser) of an organization. Two users are the same when they are the same row.
    /// </summary>
    [Table("skypeuser")]
    public class User
    {
        private Tenant _tenant;

        [Key]
        public int SkypeUserId { get; set; }

        public string UserPrincipalName { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// The user's organization, read from the current unit of work when first asked for.
        /// </summary>
        [NotMapped]
        public Tenant Tenant
        {
            get { return _tenant ?? (_tenant = UnitOfWorkScope.Current?.Repository<Tenant>().Find(OrganizationId)); }
            set { _tenant = value; OrganizationId = value?.OrganizationId ?? 0; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as User;
            return other != null && other.SkypeUserId == SkypeUserId;
        }

        public override int GetHashCode()
        {
            return SkypeUserId;
        }

        public static bool operator ==(User left, User right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(User left, User right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// A tenant: an organization (organization); its key is the organization's system name.
    /// </summary>
    [Table("organization")]
    public class Tenant
    {
        [Key]
        public int OrganizationId { get; set; }

        public string SystemName { get; set; }

        public string Name { get; set; }

        [NotMapped]
        public string TenantKey => SystemName;
    }
}
