namespace BRARENEX.Web.Models.ExchangeServer
{
    using BRARENEX.Web.Models.User;

    /// <summary>
    /// A column an Exchange custom report can show: a field of a mailbox server role's mailboxes.
    /// </summary>
    public class ExchReportColumnModel : MenuItemModel
    {
        public string ColumnName { get; set; }
        public string TranslatedName { get; set; }
        public int ServerRoleId { get; set; }
        public int ColumnOrder { get; set; }
    }
}
