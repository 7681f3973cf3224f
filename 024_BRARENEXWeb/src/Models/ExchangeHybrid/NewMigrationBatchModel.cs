/*
 * Holds the input for creating a migration batch and sends it to the Exchange hybrid service.
 * AddMigrationBatch builds UsersToMigrate from the free-text ExistingRecipients when no list was
 * posted, then calls the service client. It records the returned status both on this model and on
 * the session's MigrationBatchOpsModel, so that GetModel needs an HTTP request with a session.
 */
namespace BRARENEX.Web.Models.ExchangeHybrid
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    using BRARENEX.Web.Models.Shared;

    public class NewMigrationBatchModel : TemplateModel
    {
        private string exchangeEndpointName;

        private int office365OrganizationId;

        private string name;

        private IList<string> usersToMigrate;

        private IList<string> recipientsAddresses;

        private string existingRecipients;

        public NewMigrationBatchModel()
        {
        }

        [Required]
        public string Name
        {
            get => this.name;

            set
            {
                this.name = value;
            }
        }

        public int O365OrganizationId
        {
            get => this.office365OrganizationId;

            set
            {
                this.office365OrganizationId = value;
            }
        }

        public string EndpointName
        {
            get => this.exchangeEndpointName;

            set
            {
                this.exchangeEndpointName = value;
            }
        }

        public IList<string> UsersToMigrate
        {
            get => this.usersToMigrate;

            set
            {
                this.usersToMigrate = value;
            }
        }

        public IList<string> RecipientsAddresses
        {
            get => this.recipientsAddresses;

            set
            {
                this.recipientsAddresses = value;
            }
        }

        public string ExistingRecipients
        {
            get => this.existingRecipients;

            set
            {
                this.existingRecipients = value;
            }
        }

        /// <summary>
        /// The on-premises organization whose mailboxes the batch moves.
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Asks the tenant for the batch: its users are UsersToMigrate, else the addresses of ExistingRecipients
        /// (separated by ';', ',' or new lines). The outcome is kept for the batch list.
        /// </summary>
        public static NewMigrationBatchModel AddMigrationBatch(NewMigrationBatchModel model)
        {
            // ExistingRecipients is used only when UsersToMigrate is null. A posted list, even an
            // empty one, makes it ignored, and if both are null, UsersToMigrate stays null. For
            // example, "a;b,\r\n c; ;" splits into "a", "b", " c" and " ". Trimming gives "a",
            // "b", "c" and "", and the Where step then drops the "" that RemoveEmptyEntries had
            // kept.
            if (model.UsersToMigrate == null && model.ExistingRecipients != null)
                model.UsersToMigrate = model.ExistingRecipients.Split(new[] { ';', ',', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries)
                    .Select(u => u.Trim()).Where(u => u.Length > 0).ToList();
            var status = new BRARENEX.Web.Common.ServiceClients.ExchangeHybridServiceClient().AddHybridEndpointBatch(model);
            // GetModel creates the session's model if none exists yet, so the status is stored
            // even before any batch list was opened.
            MigrationBatchOpsModel.GetModel().LastStatus = status;
            // The same status also goes back to the caller on the returned model.
            model.Status = status;
            return model;
        }
    }
}
