/*
 * Carries a user's account data, including the add-user form fields whose validation attributes
 * point to localized message keys. Beyond plain properties, it derives an upper-case role name and
 * leaves a null role system name out of serialized JSON.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Newtonsoft.Json;

using BRARENEX.Web.Models.Shared;

using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.User
{
    public class UserModel: TemplateModel
    {
        /// <summary>
        /// The organization the user belongs to (0 when none is known).
        /// </summary>
        public int OrganizationId { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Each LocalizedRequired names the add-user resource group and a per-field message key.
        /// </summary>
        [LocalizedRequired("add-user", "JS1")]
        public string UserName { get; set; }

        [LocalizedRequired("add-user", "JS11")]		
		public string EmailAddress { get; set; }

        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }

        /// <summary>
        /// Refers to Password by its property name as a string, so renaming Password requires
        /// changing this argument too.
        /// </summary>
        [EqualTo("Password", "add-user", "JS3")]
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS15")]
        public string ConfirmPassword { get; set; }

        public string Description { get; set; }
        public int OwnerId { get; set; }

        /// <summary>
        /// These are nullable, so a record with no adding or modifying user stays distinct from
        /// user id 0.
        /// </summary>
        public int? AddedBy { get; set; }
        public int? ModifiedBy { get; set; }

        public string OwnerName { get; set; }
        public string AddedbyName { get; set; }		
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Who the user is in a directory ("sid|domain"), or "name|" for a panel user.
        /// </summary>
        public string ExternalIdentifier { get; set; }

        /// <summary>
        /// The user's roles (its role in the panel).
        /// </summary>
        public System.Collections.Generic.List<UserRole.UserRoleModel> Roles { get; set; } = new System.Collections.Generic.List<UserRole.UserRoleModel>();
        public string RoleName { get; set; }
        /// <summary>
        /// ToUpper uses the current culture, so the result can vary with culture settings. A null
        /// RoleName yields null instead of throwing.
        /// </summary>
        public string RoleNameUCase { get { return RoleName != null ? RoleName.ToUpper() : null; } }

        /// <summary>
        /// IsDisabled and IsShared are ints rather than bools.
        /// </summary>
        public int IsDisabled { get; set; }
        public int DisabledBy { get; set; }

        public int IsShared { get; set; }

        public bool IsDisabledOnAdd { get; set; }
        
        public int BillingProfileId { get; set; }
        /// <summary>
        /// Nullable, so an unknown setting stays distinct from false.
        /// </summary>
        public bool? IsDefaultCreditCardEnabled { get; set; }

        /// <summary>
        /// RoleId is a non-nullable int, so it always has a value and holds 0 when nothing sets it.
        /// </summary>
        [LocalizedRequired("add-user", "JS14")]
        public int RoleId { get; set; }

        public bool IsDeleted { get; set; }

        public bool AdvanceSettingsFlag { get; set; }
        public bool IsSubadmin { get; set; }
        public bool SkipQuotaCheck { get; set; }

        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// Newtonsoft omits this property from JSON output when it is null, so the key is absent
        /// rather than written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UserRoleSystemName { get; set; }
    }
}
