namespace BRARENEX.Common.Resources
{
    /// <summary>
    /// Marks the assembly that carries the caption resources ("BRARENEX.Common.Resources.&lt;head&gt;.language");
    /// the localizers build their ResourceManager on typeof(StringsCaption).Assembly.
    /// </summary>
    public static class StringsCaption
    {
    }
}
