namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Where a search grid shows: on its page or in a dialog.
    /// </summary>
    public enum SearchType
    {
        Page,
        Dialog
    }

    /// <summary>
    /// The kinds of mailbox a recipient search is limited to.
    /// </summary>
    public enum MailboxType
    {
        UserMailbox,
        RoomMailbox,
        EquipmentMailbox,
        SharedMailbox
    }
}
