namespace BRARENEX.DAL
{
    /// <summary>
    /// The business database context that callers name in CreateRepository&lt;HCBizContext, T&gt;();
    /// the kernel keeps one database, so the name only marks which context the caller means.
    /// </summary>
    public class HCBizContext
    {
    }
}
