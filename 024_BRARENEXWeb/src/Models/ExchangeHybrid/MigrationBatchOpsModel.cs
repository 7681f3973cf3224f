using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    /// <summary>
    /// Identifies one migration batch by name for an operation on it. O365OrganizationId and
    /// OrganizationId are stored separately, and setting one never changes the other.
    /// </summary>
    public class MigrationBatchOpsModel
    {
        private string name;
        
        private int organizationId;
        private int office365OrganizationId;
        
        public string Name
        {
            get => this.name;

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// This is 0 when unset, because int has no null.
        /// </summary>
        public int O365OrganizationId
        {
            get => this.office365OrganizationId;

            set
            {
                this.office365OrganizationId = value;
            }
        }

        public int OrganizationId
        {
            get => this.organizationId;

            set
            {
                this.organizationId = value;
            }
        }
    }
}
