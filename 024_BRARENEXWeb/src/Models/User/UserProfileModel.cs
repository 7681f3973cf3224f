/*
 * Holds a user's profile for a form: ids, name, contact and address fields, plus a list of custom
 * field values. Each required field carries a LocalizedRequired attribute with two string
 * arguments; all of them pass "add-profile" except EmailAddress, which passes "add-user". The
 * state can be held in State, NewState or ExistingState, and NewState's validation is tied to
 * IsExisting. FullName is computed from the name fields, not stored.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
using System.Web.Script.Serialization;
using BRARENEX.Web.Attributes;
namespace BRARENEX.Web.Models.User
{
    public class UserProfileModel : TemplateModel
    {
        #region constructor
        public UserProfileModel() { }
        #endregion constructor

        #region Properties
        /// <summary>
        /// The empty constructor leaves this null, so a list must be assigned before items are
        /// added.
        /// </summary>
        public IList<UserCustomFieldModel> CustomFields { get; set; }

        public int UserProfileId { get; set; }
        public int OwnerId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Nullable, so an unset modifier can be told apart from an id of 0.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public string UserName { get; set; }

        [LocalizedRequired("add-profile", "JS11")]
        public string FirstName { get; set; }

        [LocalizedRequired("add-profile", "JS12")]
        public string LastName { get; set; }

        [LocalizedRequired("add-user", "JS11")]
        public string EmailAddress { get; set; }
        public int Country { get; set; }
        public string State { get; set; }

        /// <summary>
        /// The rule points at IsExisting and the string "1", so it depends on that property's exact
        /// text rather than on a boolean.
        /// </summary>
        [RequiredIfNot("IsExisting","1", "add-profile","JS10")]
        public string NewState { get; set; }
        public string ExistingState { get; set; }
        public string IsExisting { get; set; }

        [LocalizedRequired("add-profile", "JS3")]
        public string City { get; set; }

        [LocalizedRequired("add-profile", "JS2")]
        public string StreetAddress { get; set; }
        public string StreetAddress2 { get; set; }

        [LocalizedRequired("add-profile", "JS4")]
        public string PostalCode { get; set; }

        [LocalizedRequired("add-profile", "JS6")]
        public string PhoneNo { get; set; }
        public string FaxNo { get; set; }
        public string Company { get; set; }
        public string SocialSecurityNo { get; set; }

        /// <summary>
        /// Joins the names with one space; C# concatenation treats null as empty, so two null names
        /// give " ".
        /// </summary>
        public string FullName { get { return FirstName + " " + LastName; } }
        public string CountryName { get; set; }
        public string StateName { get; set; }
        public bool Hflag { get; set; }

        public bool IsDashBoard { get; set; }
        public string MicrosoftId { get; set; }

        public string MpnId { get; set; }
        #endregion Properties
    }
}
