/*
 * Holds the fields of one Exchange migration endpoint for the add-endpoint form: its name,
 * mailbox, concurrency limits and the ids and names of the organizations it joins. Each property
 * is a plain get/set over its own private field, with no checks or derived values. The
 * LocalizedRequired attributes mark the fields the form must fill.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class ExchangeEndpointsModel : TemplateModel
    {
        private int endpointId;
        private string exchangeEndpointName;
        private string emailAddress;
        private int organizationId;
        private int exchangeOrganizationId;
        private int exchangeServerRoleId;
        private string office365OrganizationName;
        private string onPremisesOrganizationName;
        private string userMailbox;
        private int office365OrganizationId;
        private int onPremisesOrganizationId;
        private int maxConcurrentMigrations;
        private int maxConcurrentIncrementalSyncs;

        public int EndpointId
        {
            get => this.endpointId;

            set
            {
                this.endpointId = value;
            }
        }

        /// <summary>
        /// MigrationEndpointName reads and writes the field exchangeEndpointName, so the bound name
        /// and the field name differ.
        /// </summary>
        [LocalizedRequired("add-endpoint", "JS1")]
        public string MigrationEndpointName
        {
            get => this.exchangeEndpointName;

            set
            {
                this.exchangeEndpointName = value;
            }
        }

        public string EmailAddress
        {
            get => this.emailAddress;

            set
            {
                this.emailAddress = value;
            }
        }

        /// <summary>
        /// O365OrganizationId is backed by organizationId, not by office365OrganizationId. It and
        /// Office365OrganizationId are therefore two separate values, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public int O365OrganizationId
        {
            get => this.organizationId;

            set
            {
                this.organizationId = value;
            }
        }

        public int ExchangeOrganizationId
        {
            get => this.exchangeOrganizationId;

            set
            {
                this.exchangeOrganizationId = value;
            }
        }

        public int ExchangeServerRoleId
        {
            get => this.exchangeServerRoleId;

            set
            {
                this.exchangeServerRoleId = value;
            }
        }

        public string Office365OrganizationName
        {
            get => this.office365OrganizationName;

            set
            {
                this.office365OrganizationName = value;
            }
        }

        /// <summary>
        /// The organization names are stored apart from the ids below, and nothing here checks that
        /// a name matches its id.
        /// </summary>
        public string OnPremisesOrganizationName
        {
            get => this.onPremisesOrganizationName;

            set
            {
                this.onPremisesOrganizationName = value;
            }
        }

        public string UserMailbox
        {
            get => this.userMailbox;

            set
            {
                this.userMailbox = value;
            }
        }

        /// <summary>
        /// Office365OrganizationId has its own field and is unrelated to O365OrganizationId above.
        /// </summary>
        public int Office365OrganizationId
        {
            get => this.office365OrganizationId;

            set
            {
                this.office365OrganizationId = value;
            }
        }

        public int OnPremisesOrganizationId
        {
            get => this.onPremisesOrganizationId;

            set
            {
                this.onPremisesOrganizationId = value;
            }
        }

        /// <summary>
        /// Because this property is an int, it can never be null, and a value the form did not set
        /// reads as 0.
        /// </summary>
        [LocalizedRequired("add-endpoint", "JS3")]
        public int MaxConcurrentMigrations
        {
            get => this.maxConcurrentMigrations;

            set
            {
                this.maxConcurrentMigrations = value;
            }
        }

        /// <summary>
        /// Also an int, so an unset value reads as 0 rather than null.
        /// </summary>
        [LocalizedRequired("add-endpoint", "JS4")]
        public int MaxConcurrentIncrementalSyncs
        {
            get => this.maxConcurrentIncrementalSyncs;

            set
            {
                this.maxConcurrentIncrementalSyncs = value;
            }
        }
    }
}
