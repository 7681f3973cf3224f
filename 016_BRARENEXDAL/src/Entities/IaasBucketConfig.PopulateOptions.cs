using BRARENEX.DAL.Core.ADO;

namespace BRARENEX.DAL.Entities
{
    public partial class IaasBucketConfig
    {
        /// <summary>
        /// The properties MapData fills, each with the column it is read from.
        /// </summary>
        public enum PopulateOptions
        {
            [SourceColumn("IaasBucketConfigId")]
            IaasBucketConfigId,
            [SourceColumn("BucketName")]
            BucketName,
            [SourceColumn("AccountId")]
            AccountId,
            [SourceColumn("AccessId")]
            AccessId,
            [SourceColumn("SecretKey")]
            SecretKey,
            [SourceColumn("ExtensionType")]
            ExtensionType,
            [SourceColumn("FileName")]
            FileName,
            [SourceColumn("DirectoryPath")]
            DirectoryPath
        }
    }
}
