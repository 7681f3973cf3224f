using BRARENEX.Workflow.Apis.Models.Databases;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class DatabasesTransaction
    {
        public DatabaseConnection FetchDatabaseConnection(int databaseId)
        {
            var database = GetDatabaseDetails(databaseId);
            return database == null ? null : new DatabaseConnection(database);
        }
    }
}
