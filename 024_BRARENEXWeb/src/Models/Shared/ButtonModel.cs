/*
 * Holds one button's settings as plain properties. EvalDisplayText starts as true, and the other
 * values stay unset until assigned.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class ButtonModel
    {
        public string Image { get; set; }
        public string Onclick { get; set; }
        public string DisplayText { get; set; }
        public bool EvalDisplayText { get; set; } = true;
        public string ShowIf { get; set; }
        public string DisableIf { get; set; }
        public string Name { get; set; }
        public bool IsDevider { get; set; }
    }
}
