using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The customer a server or FTP user belongs to, as the list searches scope by it.
    /// </summary>
    public class Customer : BusinessBaseObject
    {
        public int CustomerID { get; set; }
        public int CustomerType { get; set; }
    }
}
