using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// General profile of a mailbox, Skype or SharePoint user: the user's name, address and
    /// contact details (the back end's UserGeneralProfileDto).
    /// </summary>
    public class ExgUserGeneralProfileModel : TemplateModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Initials { get; set; }
        public string OfficeLocation { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int CountryId { get; set; }
        public string CountryAbbreviation { get; set; }
        public string JobTitle { get; set; }
        public string Company { get; set; }
        public string Department { get; set; }
        public string BusinessPhone { get; set; }
        public string HomePhone { get; set; }
        public string MobilePhone { get; set; }
        public string Fax { get; set; }
        public string WebPage { get; set; }
        public string Notes { get; set; }
    }
}
