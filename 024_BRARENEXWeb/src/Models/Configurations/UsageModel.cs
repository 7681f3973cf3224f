namespace BRARENEX.Web.Models.Configurations
{
    public class UsageModel : BRARENEX.Web.Models.Shared.StatusModel
    {
        /// <summary>
        /// Value holds the number and ValueText its display form; UnlimitedFlag marks unlimited
        /// quotas.
        /// </summary>
        public string Flag {get ;set ;}public string Label {get ;set ;}public string LabelSystemName {get ;set ;}public double Value {get ;set ;}public string ValueText {get ;set ;}public bool UnlimitedFlag {get ;set ;}

        /// <summary>
        /// The share of the list's total this value is, in percent (set by the page that shows it).
        /// </summary>
        public double Percentage { get; set; }
    }
}
