namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The entity whose name a mailbox page asks for (a mailbox database's details).
    /// </summary>
    public enum EntitiNames
    {
        DatabseDetails = 1
    }
}
