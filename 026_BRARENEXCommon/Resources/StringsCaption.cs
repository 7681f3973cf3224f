namespace BRARENEX.Common.Resources
{
    /// <summary>
    /// Marks the assembly that embeds the caption resources. Each resource set is named
    /// "BRARENEX.Common.Resources.&lt;head&gt;.language" (one head per screen, plus "Errors" for the
    /// error descriptions) and is read with a <see cref="System.Resources.ResourceManager"/> over
    /// this type's assembly.
    /// </summary>
    public static class StringsCaption
    {
    }
}
