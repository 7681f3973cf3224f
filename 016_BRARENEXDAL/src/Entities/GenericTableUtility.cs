using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A key pair the host administrator keeps for the servers: its name, the path of its file on a
    /// server and the file's content.
    /// </summary>
    public class GenericTableUtility : BusinessBaseObject
    {
        public int Id { get; set; }

        public string KeyValuePairName { get; set; }

        public string KeyValuePairPath { get; set; }

        public string KeyValuePairContent { get; set; }
    }
}
