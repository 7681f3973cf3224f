/*
 * Describes one Office 365 customer (company, tenant, owner and domain) for the add and import
 * pages. The same type also nests lists of itself and of servers, so one instance can act as the
 * page model. The only rule it enforces is that OwnerName is required when the customer is not
 * being added for the current user.
 */
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Servers;
using System.Collections.Generic;
using static BRARENEX.Web.Common.Localizer;
namespace BRARENEX.Web.Models.Office365
{
    public class O365CustomerModel : TemplateModel
    {
        /// <summary>
        /// Explicit backing field for CompanyName; the accessors only read and write it.
        /// </summary>
        private string companyName;

        public string CompanyName
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
                return companyName;
            }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
                companyName = value;
            }
        }

        public string TenantId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int ServerRoleId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public int OwnerId
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// Validation makes OwnerName required only when AddForMe equals false; with AddForMe true
        /// it may stay empty. The trailing string arguments are passed to the attribute unchanged.
        /// </summary>
        [RequiredIf("AddForMe", Operator.EqualTo, (object)false, "add-registereddomain", "JS2")]
        public string OwnerName
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public bool AddForMe
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        /// <summary>
        /// The customer's domain (its tenant's default domain).
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// The import page: the Office 365 servers to import from and the customers (of a server, or those kept).
        /// </summary>
        public IList<ServerOrganizationModel> Offices { get; set; }
        /// <summary>
        /// A concrete List of this same type, so a page-level instance holds child customers that
        /// each carry their own, normally unset, Customers.
        /// </summary>
        public List<O365CustomerModel> Customers { get; set; }

        /// <summary>
        /// Leaves Offices, Customers and every other reference property null; callers must assign
        /// the lists before enumerating them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public O365CustomerModel()
        {
        }
    }
}
