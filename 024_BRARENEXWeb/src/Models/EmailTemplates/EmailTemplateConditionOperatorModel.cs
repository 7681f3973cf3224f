namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// An operator a template's condition may use, with what it does.
    /// </summary>
    public class EmailTemplateConditionOperatorModel
    {
        public string OPerator { get; set; }

        public string OperatorDetail { get; set; }
    }
}
