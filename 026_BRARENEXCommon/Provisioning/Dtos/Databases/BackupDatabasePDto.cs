using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// A database to back up, to its BackupFilePath.
    /// </summary>
    [DataContract]
    public class BackupDatabasePDto : DatabaseBasePDto
    {
    }
}
