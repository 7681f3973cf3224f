namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Enterprise status of a Skype user; the name is also the caption key of its text.
    /// </summary>
    public enum SkypeUserEnterpriseStatusTypes
    {
        Active,
        Disabled
    }
}
