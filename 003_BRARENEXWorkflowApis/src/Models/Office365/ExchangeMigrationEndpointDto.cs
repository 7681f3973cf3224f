/*
 * Holds the settings of one migration endpoint as exchanged with callers: its name, remote server,
 * privileged login, organization and server-role ids, and concurrency limits, plus the status
 * members inherited from StatusDto. Every property is a plain get/set over a private field with no
 * logic, so values pass through unchanged and unset fields read as 0 or null. Validation is
 * declared only through attributes, so it takes effect only where something evaluates them.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class ExchangeMigrationEndpointDto :StatusDto
    {
        /// <summary>
        /// Stays 0 until set. The explicit initializers in this class match the language defaults,
        /// so removing them would change nothing.
        /// </summary>
        int endpointId = 0;
        /// <summary>
        /// endpoint id 
        /// </summary>
        public int EndpointId
        {
            get { return endpointId; }
            set { endpointId = value; }
        }

        string migrationEndpointName = null;
        /// <summary>
        /// Required is only metadata here; nothing in this class checks it, so an instance that has
        /// not been validated can still hold a null name.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string MigrationEndpointName
        {
            get { return migrationEndpointName; }
            set { migrationEndpointName = value; }
        }

        string remoteServer = null;
        public string RemoteServer
        {
            get { return remoteServer; }
            set { remoteServer = value; }
        }

        string emailAddress = null;
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        string privilegedUserLogin = null;
        public string PrivilegedUserLogin
        {
            get { return privilegedUserLogin; }
            set { privilegedUserLogin = value; }
        }

        /// <summary>
        /// Separate from Office365OrganizationId further down. Each has its own backing field, so
        /// setting one leaves the other at 0.
        /// </summary>
        int o365OrganizationId = 0;
        [System.ComponentModel.DataAnnotations.Required]
        public int O365OrganizationId
        {
            get { return o365OrganizationId; }
            set { o365OrganizationId = value; }
        }

        int exchangeOrganizationId = 0;
        [System.ComponentModel.DataAnnotations.Required]
        public int ExchangeOrganizationId
        {
            get { return exchangeOrganizationId; }
            set { exchangeOrganizationId = value; }
        }

        string privilegedUserPassword = null;
        public string PrivilegedUserPassword
        {
            get { return privilegedUserPassword; }
            set { privilegedUserPassword = value; }
        }

        int maxConcurrentIncrementalSyncs = 0;
        /// <summary>
        /// NonZero is a project attribute whose check lives outside this class; the setter itself
        /// accepts any int, including 0 and negative values.
        /// </summary>
        [BRARENEX.Workflow.Apis.Attributes.Validation.NonZero]
        public int MaxConcurrentIncrementalSyncs
        {
            get { return maxConcurrentIncrementalSyncs; }
            set { maxConcurrentIncrementalSyncs = value; }
        }

        int maxConcurrentMigrations = 0;
        [BRARENEX.Workflow.Apis.Attributes.Validation.NonZero]
        public int MaxConcurrentMigrations
        {
            get { return maxConcurrentMigrations; }
            set { maxConcurrentMigrations = value; }
        }

        int addedBy = 0;
        /// <summary>
        /// IgnoreDataMember keeps this out of data-contract serialization, so a request body cannot
        /// fill it and a response does not show it; it stays 0 unless code sets it.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int AddedBy
        {
            get { return addedBy; }
            set { addedBy = value; }
        }
        
        int ownerId = 0;
        /// <summary>
        /// Excluded from serialization in the same way as AddedBy.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int OwnerId
        {
            get { return ownerId; }
            set { ownerId = value; }
        }        

        int exchangeServerRoleId = 0;
        [System.ComponentModel.DataAnnotations.Required]
        public int ExchangeServerRoleId
        {
            get { return exchangeServerRoleId; }
            set { exchangeServerRoleId = value; }
        }

        string office365OrganizationName = null;
        public string Office365OrganizationName
        {
            get { return office365OrganizationName; }
            set { office365OrganizationName = value; }
        }

        string onPremisesOrganizationName = null;
        public string OnPremisesOrganizationName
        {
            get { return onPremisesOrganizationName; }
            set { onPremisesOrganizationName = value; }
        }

        string userMailbox = null;
        public string UserMailbox
        {
            get { return userMailbox; }
            set { userMailbox = value; }
        }

        int office365OrganizationId = 0;
        public int Office365OrganizationId
        {
            get { return office365OrganizationId; }
            set { office365OrganizationId = value; }
        }

        /// <summary>
        /// Independent of ExchangeOrganizationId; nothing here keeps the two values in step.
        /// </summary>
        int onPremisesOrganizationId = 0;
        public int OnPremisesOrganizationId
        {
            get { return onPremisesOrganizationId; }
            set { onPremisesOrganizationId = value; }
        }
    }
}
