/*
 * Carries a user's contact profile: name, address, phone numbers, job details and notes. The only
 * validation is a conditional rule on NewState, which depends on the string flag IsExisting. The
 * model is nested inside the add-user model as its GeneralProfile.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class ActiveDirectoryGeneralProfileModel: TemplateModel
    {
        public int UserId { get; set; }

        public int ContactId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DisplayName { get; set; }

        public string Initials { get; set; }

        public string OfficeLocation { get; set; }

        public string StreetAddress { get; set; }

        public string ZipCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        /// <summary>
        /// RequiredIfNot is given IsExisting and the string "1" as its condition, so whether
        /// NewState is required depends on the value of IsExisting.
        /// </summary>
        [RequiredIfNot("IsExisting", "1","add-profile","JS10")]
        public string NewState { get; set; }

        public string ExistingState { get; set; }

        /// <summary>
        /// This is a string rather than a bool because the rule on NewState compares it with the
        /// text "1".
        /// </summary>
        public string IsExisting { get; set; }

        public int CountryId { get; set; }

        public string JobTitle { get; set; }

        public string Company { get; set; }

        public string Department { get; set; }

        public string BusinessPhone { get; set; }

        public string HomePhone { get; set; }

        public string MobilePhone { get; set; }

        public string Fax { get; set; }

        public string WebPage { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Both this and CountryId are plain ints with no validation, and nothing in this model
        /// links the two.
        /// </summary>
        public int Country { get; set; }
    }
}
