namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The parts of a page shown through ~/Views/Templates/ModalLayout: the partial view of its body (given the
    /// page's model), the partial of its footer, and whether the footer shows.
    /// </summary>
    public class ModalModel
    {
        public string BodyContent { get; set; }
        public string FooterContent { get; set; }
        public bool FooterVisible { get; set; } = true;
    }
}
